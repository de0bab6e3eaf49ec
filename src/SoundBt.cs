/*
 * Sound on/off button. PlayerPrefs int "SoundSettings" is 0 for on and 1 for off, and an absent
 * key counts as on. Start localizes both labels, shows the current state and plays sound_audio
 * when sound is on. ClickSoundBt flips the stored value, updates the label and stops or plays the
 * audio. It plays the SE_PUSH effect only when switching to on.
 */
using UnityEngine;

// SOUNDボタンのクラス
public class SoundBt : MonoBehaviour {
	
	public TextMesh text_sound;
	public TextMesh text_on_off;
	
	private string language;
	private string string_text_sound;
	private string string_text_on;
	private string string_text_off;
	public AudioSource sound_audio;
	public SoundManager sound_manager;
 
 	// ボタン設置データ取得
	void Start () {
		language = Application.systemLanguage.ToString ();
		if(language == "Japanese") {
			string_text_sound = "現在のサウンド設定：";
			string_text_on = "オン";
			string_text_off = "オフ";
		}
		else {
			string_text_sound = "Sound setting now:";
			string_text_on = "On";
			string_text_off = "Off";
		}
		text_sound.text = string_text_sound;
		if(PlayerPrefs.GetInt("SoundSettings",0) == 0) {
			text_on_off.text = string_text_on;
			sound_audio.Play();
		}else{
			text_on_off.text = string_text_off;
		}
	}
	
	// サウンドのオン/オフ処理
	void ClickSoundBt () {
		if(PlayerPrefs.GetInt("SoundSettings",0) == 0) {
			PlayerPrefs.SetInt("SoundSettings",1);
			text_on_off.text = string_text_off;
			sound_audio.Stop();
		}else{
			PlayerPrefs.SetInt("SoundSettings",0);
			text_on_off.text = string_text_on;
			sound_audio.Play();
			sound_manager.PlayOneShot(SoundManager.SE_PUSH);
		}
	}
}
