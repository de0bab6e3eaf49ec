/*
 * Animates a green figure each fixed step, with count as its frame counter. While enemymanger.tk
 * is false, it cycles three materials, each lasting 50 steps, and patrols up to 5 units either
 * side of its starting x. At each bound it reverses direction and mirrors its x scale. Once tk is
 * true, it stops moving and alternates two other materials every 50 steps.
 */
using UnityEngine;

public class Camle : MonoBehaviour {

	public EnemyManager  enemymanger;
	public Material man0_green;
	public Material man1_green;
	public Material man2_green;
	public Material man3_green;
	public Material man4_green;
	public Material man5_green;
	public Rigidbody CamleSpwn;
	public Numbers numbers;
	public float start_x;
	public float move_x;
	public float Scale;
	public bool TK;
	public int count;
	public int camle_num;
	public Rigidbody CamleClone;

	void Start(){
		start_x = transform.position.x;
		move_x = 0.01f;
		count = 0;
		Scale = 1.0f;
		TK = false;
	}

	void FixedUpdate () {
		count++;
		if (! enemymanger.tk) {
			// For count below 50 nothing is assigned, so the material set when the cycle wrapped
			// (man0) stays on screen.
			if (count >= 50 && count < 100) {
						renderer.material = man1_green;
					}
					if (count >= 100 && count < 150) {
						renderer.material = man2_green;
					}
					if (count >= 150) {
						renderer.material = man0_green;
						count = 0;
					}
					
					// At 0.01 per step, crossing 5 units takes about 500 steps. The sign flip
					// makes the very next move step back inside the range.
					if (transform.position.x >= start_x + 5.0f || transform.position.x <= start_x - 5.0f){
						move_x *= -1f;
						Scale *= -1;
					}
			transform.position += new Vector3 (move_x, 0, 0);
			gameObject.transform.localScale = new Vector3(1.0f*Scale,1.0f,1.0f);
			} else {
			if (count >= 50 && count < 100) {
						renderer.material = man4_green;
					}
					// count resets at 100 here rather than 150, so this two-material cycle is
					// shorter than the walking cycle.
					if (count >= 100) {
						renderer.material = man5_green;
						count = 0;
					}
				}
	}
}
