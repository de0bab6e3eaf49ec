/*
 * Fades a full-screen sprite and loading text out after a scene opens, then hides the object.
 * StartFade reactivates it and fades back to opaque, after which the named scene is loaded and a
 * spinning load indicator is shown. Alpha moves by 0.1 per frame in both directions.
 */
using UnityEngine;

public class Fade : MonoBehaviour {

	const int STATE_FADE_OPEN = 0;
	const int STATE_FADE_BLACK = 1;

	private tk2dSprite FadeSprite;
	
	private float Alpha =1;
	private int State;
	private string SceneName ="Title";
	private bool ChangeSceneFlg;
	private AsyncOperation AO;

//	最初から読み込んでおけるオブジェクト
	public TextMesh per_text;
	public GameObject load_effect;
	private string load_text;

	// Use this for initialization
	void Start () {
		FadeSprite= gameObject.GetComponent<tk2dSprite>();
		load_effect.SetActive(false);
		//端末の言語判定
		string lang = Application.systemLanguage.ToString();
		if(lang == "Japanese") load_text = "ロード中";
		else load_text = "Loading";
		per_text.text = load_text;
	}

	void Update(){

		if(State == STATE_FADE_OPEN){
			if(Alpha > 0 ){
				Alpha -= 0.1f;
			}else{
				// Float steps of 0.1 can overshoot past zero, so alpha is clamped before being
				// applied.
				Alpha =0;
				if(gameObject.activeSelf){
					gameObject.SetActive(false);
				}
			}
		}
		if(State == STATE_FADE_BLACK){
			if(Alpha < 1 ){
				Alpha += 0.1f;
			}else{
				Alpha =1;
				// ChangeSceneFlg keeps LoadLevel to a single call while the object stays at full
				// alpha.
				if(!ChangeSceneFlg){
					Application.LoadLevel (SceneName);
					ChangeSceneFlg = true;
					load_effect.SetActive(true);
				}else{
				}
			}
		}

		if(load_effect != null && load_effect.activeSelf){
			load_effect.transform.Rotate(0,0,5);
		}
		FadeSprite.color = new Color(1f,1f,1f,Alpha);
		per_text.renderer.material.color = new Color(1f,1f,1f,Alpha);
	}
	public void StartFade(string scene_name){
		gameObject.SetActive(true);
		State = STATE_FADE_BLACK;
		SceneName = scene_name;
	}
}
