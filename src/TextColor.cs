/*
 * Applies the inspector-set color once, at start, to the material of this object's TextMesh
 * renderer; Update does nothing.
 */
using UnityEngine;

// TEXT COLOR class
public class TextColor : MonoBehaviour {
	
	TextMesh text_mesh;
	public Color color;
	
	// モデルに対してテキストカラーを設定
	void Start () {
		text_mesh = gameObject.GetComponent<TextMesh>();
		text_mesh.renderer.material.color = color;
	}
	// NONE
	void Update () {
	}
}
