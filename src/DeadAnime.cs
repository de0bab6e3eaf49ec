/*
 * On start, picks one of four dash sprites from the white-mode and droid-mode flags. Outside game
 * mode 2, it stores the object's x position as the longest record when it beats the saved one.
 * Finally it halts the rigidbody with gravity off.
 */
using UnityEngine;

public class DeadAnime : MonoBehaviour {
	new Rigidbody rigidbody;
	tk2dSprite Sprite;
	// Use this for initialization
	void Start () {
		Sprite = gameObject.GetComponent<tk2dSprite>();
		if(Define.DEFINE_WHITE_MODE_FLG){
			if(Define.DEFINE_DROID_MODE_FLG){
				Sprite.spriteId = Sprite.GetSpriteIdByName("droid_dash1_white");
			}else{
				Sprite.spriteId = Sprite.GetSpriteIdByName("player_dash1_white");
			}
		}else{
			if(Define.DEFINE_DROID_MODE_FLG){
				Sprite.spriteId = Sprite.GetSpriteIdByName("droid_dash1");
			}else{
				Sprite.spriteId = Sprite.GetSpriteIdByName("player_dash1");
			}
		}

		//クリア状態では成績の保存を行わない
		if(Define.GAME_MODE != 2) {
			//新しい記録が出たら、記録を更新する
			if(PlayerPrefs.GetFloat("LongestRecord",-100f) < gameObject.transform.position.x){
				// A missing key reads as -100, so the first death at any x above -100 always
				// stores a record.
				PlayerPrefs.SetFloat("LongestRecord",gameObject.transform.position.x);
			}
		}

		rigidbody = gameObject.GetComponent<Rigidbody>();
		rigidbody.useGravity = false;
		rigidbody.velocity  = Vector3.zero;
	}
}
