/*
 * Counts down a cannon's reuse cooldown. While rot_flg is set, it swings the z component of its
 * stored rotation between 0 and 1.4 by 0.01 per frame. The result is written back to the transform
 * every frame. In game mode 4 the sprite is swapped for a white one.
 */
using UnityEngine;

public class Cannon : MonoBehaviour {
	float ReuseTime;
	public tk2dSprite Sprite;
	public Quaternion rot_cannon;
	public bool rot_pos;
	public bool rot_flg;
	// Use this for initialization
	void Start () {
//		フォトモードなら変えちゃおう
		if(Define.GAME_MODE == 4) Sprite.spriteId = Sprite.GetSpriteIdByName("cannon_white");
		rot_cannon = rigidbody.transform.rotation;
		rot_pos = true;
		rot_flg = false;
	}
	
	// Update is called once per frame
	void Update () {
		// reusetimefrom PlayTime
		if(ReuseTime >0){
			ReuseTime-=Time.deltaTime;
		}else{
			ReuseTime = 0;
		}
		if(rot_flg){
			if(rot_pos){
				rot_cannon.z += 0.01f;
			}
			if(!rot_pos){
				rot_cannon.z -= 0.01f;
			}
			if(rot_cannon.z >= 1.4f){
				rot_pos = false;
			}
			if(rot_cannon.z <= 0f){
				rot_pos = true;
			}
		}
		rigidbody.transform.rotation = rot_cannon;
	}

	/// <summary>
	/// Returns true once the 0.8 seconds set by SetReuseTime have counted down to zero in Update.
	/// </summary>
	public bool CheckUse(){
		bool Use = false;
		if(ReuseTime <= 0) Use = true;

		return Use;
	}
	public void SetReuseTime(){
		ReuseTime = 0.8f;
	}
	public float GetRot(){
		float rot =  rot_cannon.z;
		return rot;
	}

}
