/*
 * Moves a cloud sideways by 0.025 per fixed step while the game is not over, bouncing between the
 * x of C_spwn1 and C_spwn2. Each time it turns, it jumps to the height of one of three spawn
 * points. Start sets the material alpha to 0.25 so the cloud is semi-transparent.
 */
using UnityEngine;

public class Cloud : MonoBehaviour {
	Rigidbody rigidbody;
	
	public bool move_right;

	public Game_Over game_over; 
	public Rigidbody spawn;
	public Rigidbody C_spwn1;
	public Rigidbody C_spwn2;
	public Rigidbody C_spwn3;

	int r;
	void Start () {

		Color alpha = renderer.material.color;
			alpha.a = 0.25f;
			renderer.material.color = alpha;
	}
	
	void FixedUpdate () {
		if (game_over.Over) {}else{
			// The integer Random.Range excludes its upper bound, so r is 0, 1 or 2, and one of the
			// three spawn points is picked fresh on every step.
			r = Random.Range (0, 3);
			if (r == 0){
			spawn = C_spwn1;
			}
			if (r == 1){
				spawn = C_spwn2;
			}
			if (r == 2){
				spawn = C_spwn3;
			}
		if (move_right) {
			gameObject.rigidbody.transform.position += new Vector3(0.025f,0,0);
			} else {
			gameObject.rigidbody.transform.position -= new Vector3(0.025f, 0, 0f);
		}
			
			// The y snap happens only on a step where the cloud is at or past a bound. Because
			// spawn is re-picked each step, the new height at each turn is random.
			if (gameObject.rigidbody.transform.position.x <= C_spwn1.position.x) {
				move_right = true;			
				gameObject.rigidbody.transform.position = new Vector3(gameObject.rigidbody.transform.position.x,spawn.position.y,gameObject.rigidbody.transform.position.z);
			}
			
			if (gameObject.rigidbody.transform.position.x >= C_spwn2.position.x){
				move_right = false;
				gameObject.rigidbody.transform.position = new Vector3(gameObject.rigidbody.transform.position.x,spawn.position.y,gameObject.rigidbody.transform.position.z);
			}


		}
	}
}
