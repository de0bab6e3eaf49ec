/*
 * In Start, sets the attached TextMesh's text to the Japanese string on Japanese systems and to
 * the English string for any other language.
 */
using UnityEngine;

//ローカライズ表示
public class Language : MonoBehaviour
{
	public string Japanese = string.Empty;
	public string English = string.Empty;	

	TextMesh text_mesh;
    
 	void Start () {
	  text_mesh = gameObject.GetComponent<TextMesh>();
		string name = Application.systemLanguage.ToString();
		if(name == "Japanese")
		{
         text_mesh.text = Japanese;			
		}
		else
		{
         text_mesh.text = English;			
		}
	}
}
