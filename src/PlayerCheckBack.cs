/*
 * Adds a dash boost from taps: MouseButtonDown notes a touch unless the game is paused, and
 * CheckRay casts a ray from the pointer and, on hitting a CheckBox collider, raises
 * player.addspeed, which Player then decays every step.
 */
using UnityEngine;

public class PlayerCheckBack : MonoBehaviour {
	public Player player;
	public SoundManager sound_manager;
	public TouchAndMouse touch_and_mouse;
	
	public Camera camera;

	public bool flg_touch;
	private float MAX_ADDSPEED = 60.0f;		//加速する限界値
	private float ADDSPEED = 25.5f;		//アイテム一つ取った時の速度
	// Use this for initialization
	void Start ()
	{
	}
	
	public void MouseButtonDown()
	{
		if(touch_and_mouse.pause.PauseFlg) {
			flg_touch = false;
			return;
		}
		flg_touch = true;
	}
	
	public void MouseButtonUp()
	{
		if(!flg_touch) {
			return;
		}
	}
	
	private void CheckRay() {
		Vector3 wp = Input.mousePosition;
		Ray ray = Camera.main.ScreenPointToRay(wp);
		//Rayオブジェクトを生成
		RaycastHit hit;
		if(Physics.Raycast(ray, out hit))
		{	//ヒットしたらtrue
			if(hit.collider.gameObject.tag == "CheckBox") {
				// Each hit adds 25.5 up to the 60 cap: 25.5, 51, then 76.5 clamped to 60.
				player.addspeed += ADDSPEED;
				if(player.addspeed > MAX_ADDSPEED) {
					player.addspeed = MAX_ADDSPEED;
				}
				player.flg_add=true;
				
				sound_manager.PlayOneShot(SoundManager.SE_CANNON_SHOT);
			}
		}
	}
}
