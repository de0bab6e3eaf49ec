/*
 * One row of the scrolling world ranking. Update fades the row's three texts as it moves above
 * TopFade or below BottomFade, and deactivates text_object once alpha reaches 0. SetRankData fills
 * in preformatted rank, name and score text.
 */
using UnityEngine;

// WORLD RANK DATA class
public class WorldRankData : MonoBehaviour {
	
	public TextMesh num_text;
	public TextMesh name_text;
	public TextMesh score_text;
	
	public GameObject text_object;
	public GameObject TopFade;
	public GameObject BottomFade;
	
	float Alpha = 1;
	
	void Start () {
	
	}
	
	// テキストをスクロールさせた時のフェードイン/アウト設定
	void Update () {
		if(gameObject.transform.position.y > TopFade.transform.position.y) {
			// Alpha drops by 0.5 per world unit past the fade line. Example: 1 unit above TopFade
			// gives 1 - 1/2 = 0.5, and 2 or more units give 0.
			Alpha = 1 - (gameObject.transform.position.y - TopFade.transform.position.y) / 2;
			if(Alpha < 0) Alpha = 0;
			
			if(Alpha >= 1) Alpha = 0;
		}
		else if(gameObject.transform.position.y < BottomFade.transform.position.y) {
			Alpha = 1 - (BottomFade.transform.position.y - gameObject.transform.position.y ) / 2;
			if(Alpha < 0) Alpha = 0;
			
			if(Alpha >= 1) Alpha = 0;
		}else{
			Alpha = 1;
		}
		
		// At alpha 0 the text object is switched off instead of being drawn fully transparent.
		if(Alpha <= 0) {
			if(text_object.gameObject.activeSelf == true) {
				text_object.gameObject.SetActive(false);
			}
		}else{
			if(text_object.gameObject.activeSelf == false) {
				text_object.gameObject.SetActive(true);
			}
		}
		
		// Color is written only while the text is active, as white with the computed alpha.
		if(text_object.gameObject.activeSelf == true) {
			num_text.renderer.material.color = new Color(1.0f, 1.0f, 1.0f, Alpha);
			name_text.renderer.material.color = new Color(1.0f, 1.0f, 1.0f, Alpha);
			score_text.renderer.material.color = new Color(1.0f, 1.0f, 1.0f, Alpha);
		}
	}
	// ランキングの数字名前スコアセット
	public void SetRankData(string num, string name, string score){
		num_text.text = num;
		name_text.text = name;
		score_text.text = score;
	}
}
