/*
 * Animated localized label: text_string is taken from the inspector's Japanese or English field,
 * and FixedUpdate appends zero to three dots in a repeating cycle.
 */
using UnityEngine;

// NEXT点滅 class
public class TouchNext : MonoBehaviour {
	
	int Index;
	string text_string;
	public string Japanese = "";
	public string English = "";
	public TextMesh text_mesh;
	int count;
	
	void Start () {
		string language = Application.systemLanguage.ToString();
		
		if (language == "Japanese") {
			text_string = Japanese;
		} else {
			text_string = English;
		}
		
	}
	
	// ページを進む時の表示処理
	void FixedUpdate () {
		
		count++;
		
		// count reaches 21 before it resets, so each dot stage lasts 21 fixed steps. Index then
		// goes 0, 1, 2, 3 and wraps back to 0.
		if(count > 20) {
			count = 0;
			Index++;
			if(Index > 3) {
				Index = 0;
			}
		}
		if(Index == 0) {
			text_mesh.text = text_string + "";
		}
		if(Index == 1) {
			text_mesh.text = text_string + ".";
		}
		if(Index == 2) {
			text_mesh.text = text_string + "..";
		}
		if(Index == 3) {
			text_mesh.text = text_string + "...";
		}
	}
}
