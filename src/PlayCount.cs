/*
 * Shows the play count, read as a string from PlayerPrefs key "PlayCount" ("0" when absent), with
 * the suffix 回 on Japanese systems and no suffix on any other.
 */
using UnityEngine;

// PLAY COUNT class
public class PlayCount : MonoBehaviour {
	
	public TextMesh play_title_text;
	public TextMesh play_count_text;
	
	private string language;
	
	// PLAY_COUNTテキストの表示　日本語、英語での表示
	void Start () {
		language = Application.systemLanguage.ToString ();
		if(language == "Japanese") {
			play_count_text.text = PlayerPrefs.GetString("PlayCount","0")+"回";
		}
		else {
			play_count_text.text = PlayerPrefs.GetString("PlayCount","0")+"";
		}
	}
	// NONE
	void Update () {
	}
}
