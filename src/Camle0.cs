/*
 * Matches the green figure's logic exactly but uses the red material set. It walks back and forth
 * within 5 units of its starting x, cycling materials every 50 steps, and freezes into a
 * two-material loop once enemymanger.tk turns true.
 */
using UnityEngine;

public class Camle0 : MonoBehaviour {
	
	public EnemyManager  enemymanger;
	public Material man0_red;
	public Material man1_red;
	public Material man2_red;
	public Material man3_red;
	public Material man4_red;
	public Material man5_red;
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
		// tk is read every step, so the switch to the frozen loop happens as soon as EnemyManager
		// sets it.
		if (! enemymanger.tk) {
			if (count >= 50 && count < 100) {
				renderer.material = man1_red;
			}
			if (count >= 100 && count < 150) {
				renderer.material = man2_red;
			}
			if (count >= 150) {
				renderer.material = man0_red;
				count = 0;
			}
			
			// Reversing move_x and Scale together keeps the sprite facing the way it walks.
			if (transform.position.x >= start_x + 5.0f || transform.position.x <= start_x - 5.0f){
				move_x *= -1f;
				Scale *= -1;
			}
			transform.position += new Vector3 (move_x, 0, 0);
			gameObject.transform.localScale = new Vector3(1.0f*Scale,1.0f,1.0f);
		} else {
			// If count is already above 50 when tk turns on, this branch continues from that value
			// instead of starting at zero.
			if (count >= 50 && count < 100) {
				renderer.material = man4_red;
			}
			if (count >= 100) {
				renderer.material = man5_red;
				count = 0;
			}
		}
	}
}
