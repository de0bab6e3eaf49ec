/*
 * Runs a three-second countdown before play, showing 3, 2, 1 and 0 as time passes. It then fades
 * and grows the signal and destroys it with its number text. Finally it unlocks the three turrets'
 * rotation, the three bullets' firing and the timers.
 */
using UnityEngine;

public class StartSignal : MonoBehaviour {

	private TextMesh circle_text;
	public TextMesh num_text;
	public GameObject Ready;
	public GameObject Go;
	public Bullet bullet;
	public Bullet bullet_L;
	public Bullet bullet_R;
	public Houtou houtou;
	public Houtou houtou_L;
	public Houtou houtou_R;
	public Smoke particle_red;
	public Smoke particle_white;
	public time timer;
	public time timer2PM;
	public SoundManager sound_manager;

	private float time = 3;
	private int state = 3;
	
	//Alpha値
	private float Alpha = 1;

	// 拡大率用の変数.
	float Scale = 1;

	// Use this for initialization
	void Start () {
		circle_text = gameObject.GetComponent<TextMesh>();
		num_text.text = "3";
		sound_manager.PlayRoop(SoundManager.BGM_TANK);

	}
	
	// Update is called once per frame
	void Update () {

		//sec時間でタイマーを消す

		if (time>0){
			time -= Time.deltaTime;
		}
		// Each check also tests state, so a label is written once; in a long frame several can
		// pass and the last one wins.
		if(time<=2 && state != 2){
			num_text.text = "2";
			state = 2;
		}
		if(time<=1 && state != 1){
			num_text.text = "1";
			state = 1;
		}
		if(time<=0 && state != 0){
			num_text.text = "0";
			state = 0;
		}

		if(state == 3){
		}
		if(state == 2){
		}		

		if(state == 0){
			if (Alpha>=0) {
				Alpha-= 0.05f;
				Scale += 0.05f;
				num_text.renderer.material.color = new Color(num_text.renderer.material.color.r, num_text.renderer.material.color.g, num_text.renderer.material.color.b, Alpha);
				gameObject.transform.localScale = new Vector3(Scale,Scale,1);
				// On the next frame the check above resets -1 back to 0, so the fade advances once
				// per frame until alpha falls below zero, roughly 20 frames.
				state = -1;
			}else {
				// Destroy takes effect at the end of the frame, so the lines after it still run
				// and unlock play.
				Destroy (num_text.gameObject);
				Destroy (gameObject);
				houtou.rot_strt = true;
				houtou_L.rot_strt = true;
				houtou_R.rot_strt = true;
				//Bulletが起動可能に
				bullet.Shootable = bullet_L.Shootable =bullet_R.Shootable =true;
				timer.start=true;
				// Only timer2PM is optional here.
				if(timer2PM != null) timer2PM.start=true;
			}
		}

	}
}
