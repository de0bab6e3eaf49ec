/*
 * Handles a target that is never moved by this script while alive: each physics step only pins its
 * rotation, and the game-over state zeroes its rigidbody velocity. The hit and miss handling
 * matches the wave-moving targets. A bullet downs it, adds a combo-based score, and starts a
 * shrinking spin; any other trigger reached while alive costs a life and removes it.
 */
using UnityEngine;

public class Jet_blue : MonoBehaviour {
	/// <summary>
	/// In mode 3 the L counters belong to right-facing targets and the R counters to the others;
	/// numbers and batuspwn are used in every other mode.
	/// </summary>
	public Numbers numbers, numbersR, numbersL;
	public BatuSpwn batuspwn, batuspwnR, batuspwnL;
	public float rot;
	public Game_Over game_over;
	public Rigidbody clone;
	public Rigidbody hit, miss, nice, great, excellent;
	public bool dead;
	public float test;
	private float wave;
	private Vector3 pos_now;
	public Vector3 pos_new;
	private float Scale;
	public SoundManager sound_manager;
	public bool right;

	void Start() {
		dead = false;
		Scale = 1.0f;
		
		// The clone prefab's local rotation becomes this object's starting rotation.
		rigidbody.transform.localEulerAngles = clone.transform.localEulerAngles;
		pos_new = new Vector3(0, 0, 0);
		
		wave = 270.0f* Mathf.Deg2Rad;
	}
	
	void FixedUpdate() {
		//GameOver
		if(game_over.Over && !dead) {
			// Zeroing the velocity each step while the game is over holds a live target still. A
			// target that is already falling keeps going.
			rigidbody.velocity = new Vector3(0, 0, 0);
			return;
		}
		
		// Once dead, the falling motion comes from the gravity and velocity set at the hit. This
		// branch only shrinks and spins the target.
		if(dead) {
			if(!game_over.Over) { Scale -= 0.01f; }
			// Adds 0.75 degrees each physics step. The scale loses 0.01 per step until the game
			// ends, reaching zero after 100 steps.
			rot += 0.75f; //回転スピード
			if(!right) {
				transform.eulerAngles = new Vector3(90.0f - (rot), 90, 270);
				// Uses base extents of 1.71 by 0.525 times Scale. The x sign follows facing, like
				// the mirror applied by GoRight.
				gameObject.transform.localScale = new Vector3(1.71f*Scale, 1.0f, 0.525f*Scale);
			}
			else {
				transform.eulerAngles = new Vector3(90.0f + (rot), 90, 270);
				gameObject.transform.localScale = new Vector3(-1.71f*Scale, 1.0f, 0.525f*Scale);
			}
			
		} else {
			// While alive, this is the only thing FixedUpdate changes, so movement must come from
			// the rigidbody.
			transform.rotation = Quaternion.Euler(90, 180, 0);
		}
	}
	
	/// <summary>
	/// Toggles the mirror each time it is called while right stays true, so it should be called
	/// once.
	/// </summary>
	public void GoRight() {
		right = true;
		transform.localScale = new Vector3(transform.localScale.x*-1, transform.localScale.y, transform.localScale.z);
	}
	
	/// <summary>
	/// A trigger entered while dead acts only if it is tagged KillBox.
	/// </summary>
	void OnTriggerEnter(Collider bullet) { //弾が飛んでくるとき
		// In mode 3 a bullet from the target's own side matches neither branch and is ignored.
		if (bullet.gameObject.tag == "Bullet" && !dead) {
			if(Define.GAME_MODE==3) {
				//２人vs２人
				if(bullet.gameObject.name == "Bullet_L" && right) {
					// A horizontal push of 10 plus gravity makes the downed target fall off
					// screen.
					rigidbody.velocity = new Vector3(10, 0, 0);
					rigidbody.useGravity = true; dead = true;
					sound_manager.PlayOneShot(SoundManager.SE_TANK_HIT);
					// Points by combo before the hit: 0 gives 200, 1 gives 250, 2 gives 300, and 3
					// or more gives 250. The combo then rises by one.
					if(numbersL.combo == 0) {
						Rigidbody clone = (Rigidbody)Instantiate(hit, transform.position + new Vector3(0,0,-0.5f), transform.rotation);
						numbersL.score += 200;
					}
					if(numbersL.combo == 1) {
						Rigidbody clone = (Rigidbody)Instantiate(nice, transform.position + new Vector3(0,0,-0.5f), transform.rotation);
						numbersL.score += 250;
					}
					if(numbersL.combo == 2) {
						Rigidbody clone = (Rigidbody)Instantiate(great, transform.position + new Vector3(0,0,-0.5f), transform.rotation);
						numbersL.score += 300;
					}
					// Reached for every combo from 3 up, so the excellent pop-up and its 250
					// points repeat for the rest of the streak.
					if(numbersL.combo >= 3) {
						Rigidbody clone = (Rigidbody)Instantiate(excellent, transform.position + new Vector3(0,0,-0.5f), transform.rotation);
						numbersL.score += 250;
					}
					numbersL.combo++;
				} else if(bullet.gameObject.name == "Bullet_R" && !right) {
					rigidbody.velocity = new Vector3(-10, 0, 0);
					rigidbody.useGravity = true; dead = true;
					sound_manager.PlayOneShot(SoundManager.SE_TANK_HIT);
					if(numbersR.combo == 0) {
						Rigidbody clone = (Rigidbody)Instantiate(hit, transform.position + new Vector3(0,0,-0.5f), transform.rotation);
						numbersR.score += 200;
					}
					if(numbersR.combo == 1) {
						Rigidbody clone = (Rigidbody)Instantiate(nice, transform.position + new Vector3(0,0,-0.5f), transform.rotation);
						numbersR.score += 250;
					}
					if(numbersR.combo == 2) {
						Rigidbody clone = (Rigidbody)Instantiate(great, transform.position + new Vector3(0,0,-0.5f), transform.rotation);
						numbersR.score += 300;
					}
					if(numbersR.combo >= 3) {
						Rigidbody clone = (Rigidbody)Instantiate(excellent, transform.position + new Vector3(0,0,-0.5f), transform.rotation);
						numbersR.score += 250;
					}
					numbersR.combo++;
				}
			} else {
				// The push direction outside mode 3 matches the direction the target faces.
				if(!right) {
					rigidbody.velocity = new Vector3(-10, 0, 0);
				} else {
					rigidbody.velocity = new Vector3(10, 0, 0);
				}
				rigidbody.useGravity = true; dead = true;
				sound_manager.PlayOneShot(SoundManager.SE_TANK_HIT);
				// The same score table as above, charged to the shared counter.
				if(numbers.combo == 0) {
					Rigidbody clone = (Rigidbody)Instantiate(hit, transform.position + new Vector3(0,0,-0.5f), transform.rotation);
					numbers.score += 200;
				}
				if(numbers.combo == 1) {
					Rigidbody clone = (Rigidbody)Instantiate(nice, transform.position + new Vector3(0,0,-0.5f), transform.rotation);
					numbers.score += 250;
				}
				if(numbers.combo == 2) {
					Rigidbody clone = (Rigidbody)Instantiate(great, transform.position + new Vector3(0,0,-0.5f), transform.rotation);
					numbers.score += 300;
				}
				if(numbers.combo >= 3) {
					Rigidbody clone = (Rigidbody)Instantiate(excellent, transform.position + new Vector3(0,0,-0.5f), transform.rotation);
					numbers.score += 250;
				}
				numbers.combo++;
			}
			
		} else if(!dead) {
			// While alive, every trigger that is not a bullet counts as a miss, including a
			// KillBox.
			if(Define.GAME_MODE==3) {
				if(right) {
					batuspwnL.life--;
				} else {
					batuspwnR.life--;
				}
			} else {
				batuspwn.life--;
			}

			// The object is removed at the end of the frame, so the marker below still uses this
			// position.
			Destroy(gameObject);
			// The miss marker appears 19 units toward +x and 0.5 toward -z.
			Rigidbody clone = (Rigidbody)Instantiate(miss, transform.position + new Vector3(19,0,-0.5f), transform.rotation);
		} else if(bullet.gameObject.tag == "KillBox") {
			//GameOver用KillBox当たり判定(画面左端にもある)
			Destroy(gameObject);
		}
	}
}
