/*
 * Whiteboard-mode toggle. Start localizes the label and shows on or off from the static
 * Define.DEFINE_WHITE_MODE_FLG. It also hides the button unless PlayerPrefs "WhiteModePop" is
 * nonzero. ClickWhiteMode flips only the static flag and the label text; it writes nothing to
 * PlayerPrefs.
 */
using UnityEngine;

// WHITE MODEボタンのクラス
public class WhiteModeBt : MonoBehaviour {
	public TextMesh text_sound;
	public TextMesh text_on_off;
	
	private string language;
	private string string_text_sound;
	private string string_text_on;
	private string string_text_off;
	
	public SoundManager sound_manager;

 	// ボタン設置データ取得
	void Start () {
		language = Application.systemLanguage.ToString();
		if(language == "Japanese") {
			string_text_sound = "ホワイトボードモード：";
			string_text_on = "オン";
			string_text_off = "オフ";
		} else {
			string_text_sound = "Whiteboard mode:";
			string_text_on = "On";
			string_text_off = "Off";
		}
		text_sound.text = string_text_sound;
		if(Define.DEFINE_WHITE_MODE_FLG) {
			text_on_off.text = string_text_on;
		} else {
			text_on_off.text = string_text_off;
		}
		if (PlayerPrefs.GetInt("WhiteModePop",0) == 0) {
			gameObject.SetActive (false);
		}else{
			gameObject.SetActive (true);
		}
	}
	
	// ホワイトボードモードのオン/オフ処理
	void ClickWhiteMode () {
		if(Define.DEFINE_WHITE_MODE_FLG) {
			Define.DEFINE_WHITE_MODE_FLG = false;
			text_on_off.text = string_text_off;
		} else {
			Define.DEFINE_WHITE_MODE_FLG = true;
			text_on_off.text = string_text_on;
		}
	}
}
