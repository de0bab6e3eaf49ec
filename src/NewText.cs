/*
 * Makes this object's TextMesh pulse: each frame the material alpha rises by 0.08 until it reaches
 * 1, then falls by 0.08 until it is 0.3 or less, and repeats.
 */
using UnityEngine;

// NEW TEXT class
public class NewText : MonoBehaviour {
	
	// テキストの点滅
	const int STATE_ALPHA_START = 0;
	const int STATE_ALPHA_END = 1;
	
	TextMesh text_mesh;
	
	public Color color;
	/// <summary>
	/// Starts at 0 (STATE_ALPHA_START), so the first phase raises alpha from the inspector value.
	/// </summary>
	int State;
	
	void Start () {
		text_mesh = gameObject.GetComponent<TextMesh>();
		text_mesh.renderer.material.color = color;
	}
	
	void Update () {
		switch(State){
		case STATE_ALPHA_START:
			if(color.a < 1f){
				color.a += 0.08f;
			}else{
				State = STATE_ALPHA_END;
			}
			break;
		case STATE_ALPHA_END:
			if(color.a > 0.3f){
				color.a -= 0.08f;
			}else{
				State = STATE_ALPHA_START;
			}
			break;
		}
		text_mesh.renderer.material.color = color;
	}
}
