/*
 * Wraps a tk2dTextMesh that is looked up on first use, and commits every text change so it shows.
 */
using UnityEngine;

public class TextMeshObject : MonoBehaviour{
	protected tk2dTextMesh baseObject;

	public tk2dTextMesh textMesh
	{
		get
		{
			if(null == baseObject)
				baseObject = GetComponent<tk2dTextMesh>();
			return baseObject;
		}
	}


	public string text
	{
		get
		{
			return textMesh.text;
		}
		set
		{
			// Appending an empty string turns a null value into empty text.
			textMesh.text =  value + string.Empty;
			textMesh.Commit();
		}
	}

	public Color Color
	{
		get { return textMesh.color; }
		set { textMesh.color = value; }
	}
}
