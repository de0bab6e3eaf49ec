/*
 * Animates a four-sprite guard effect that starts hidden. Pop(true) shows it at full life with no
 * fading, and Pop(false) starts fading it by 0.4 per physics step. Meanwhile the sprites widen by
 * 10 per step up to their caps. At zero life the scales reset to 1 and the object deactivates. Pop
 * does nothing unless TouchAndMouse.flg_space is set.
 */
using UnityEngine;

public class GuardBlock : MonoBehaviour {

	public float LifeSpeed;

	public tk2dSprite sprite1,sprite2,sprite3,sprite4;
	
	private float Life = 10.0f;


	// Use this for initialization
	void Start () {
		gameObject.SetActive(false);
	}
	
	// Update is called once per frame
	void FixedUpdate () {
		if(Life <= 0) return;

		float size = 10;
		Vector3 scale1 = sprite1.transform.localScale;
		Vector3 scale2 = sprite2.transform.localScale;

		Life-=LifeSpeed;
		// Sprites 1 and 2 share one width and 3 and 4 another; the check comes before adding, so a
		// width of 80 still grows to 90.
		if(scale1.x <= 80){
			scale1.x +=size;
			sprite1.transform.localScale = scale1;
			sprite2.transform.localScale = scale1;
		}	
		if(scale2.x <= 48){
			scale2.x +=size;
			sprite3.transform.localScale = scale2;
			sprite4.transform.localScale = scale2;
		}	
		sprite1.color = new Color(1,1,1, Life/10);
		sprite2.color = new Color(1,1,1, Life/10);
		sprite3.color = new Color(1,1,1, Life/10);
		sprite4.color = new Color(1,1,1, Life/10);
		if(Life <= 0){
			scale1.x = scale2.x = 1;
			sprite1.transform.localScale = scale1;
			sprite2.transform.localScale = scale1;
			sprite3.transform.localScale = scale2;
			sprite4.transform.localScale = scale2;

			gameObject.SetActive(false);
		}
	}
	
	public void Pop(bool flg){
		if(!TouchAndMouse.flg_space) return;
		if(flg){
			Life = 10;
			LifeSpeed = 0;	
			gameObject.SetActive(true);
		}else{
			LifeSpeed = 0.4f;
		}

	}

}
