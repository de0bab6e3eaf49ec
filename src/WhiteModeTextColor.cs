/*
 * Colors the attached TextMesh's material once in Start from the shared white-mode flag, so the
 * flag must be set before this object starts; later changes are not picked up.
 */
using UnityEngine;

// ホワイトゲーム中は文字の色を白か黒に変更
public class WhiteModeTextColor : MonoBehaviour
{
	TextMesh text_mesh;
	public Color normal_color = new Color(1, 1, 1, 1);
	public Color white_color  = new Color(0, 0, 0, 1);
	
	void Start()
	{
		text_mesh = gameObject.GetComponent<TextMesh>();
		
		if( Define.DEFINE_WHITE_MODE_FLG == false )
		{
			text_mesh.renderer.material.color = normal_color;
		}
		else
		{
			text_mesh.renderer.material.color = white_color;
		}
	}
	
	void Update()
	{
	}
}
