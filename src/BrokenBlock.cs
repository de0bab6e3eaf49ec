/*
 * Once the player hits the block, its smoke plays and the sprite fades each physics step until the
 * block deactivates.
 */
using UnityEngine;

public class BrokenBlock : MonoBehaviour {

	public float LifeSpeed;
	private float Life = 10.0f;
	private bool DeleteFlg;
	public ParticleSystem smoke;

	public tk2dSprite sprite;
	
	
	// Use this for initialization
	void Start () {
		smoke.Stop();
	}
	
	// Update is called once per frame
	void FixedUpdate () {
		if(!DeleteFlg) return;
		// With LifeSpeed 0.5, life goes from 10 to below 0 in 21 steps.
		Life-=LifeSpeed;
		sprite.color = new Color(1,1,1, Life/10);
		if(Life < 0) gameObject.SetActive(false);
	}

	void OnCollisionEnter(Collision collision) {
		if(collision.gameObject.tag == "Player"){
			DeleteFlg = true;
			LifeSpeed = 0.5f;
			smoke.Play();
		}
	}
}
