/*
 * Moves a target along a sine path: its centre slides horizontally at a fixed speed while the
 * height swings with an amplitude of 2 and a period of 7.5 seconds. A bullet hit in OnTriggerEnter
 * switches it to a falling, shrinking spin and adds a combo-based score. Any other trigger reached
 * while alive costs a life and destroys it. FixedUpdate reads dead and right, OnTriggerEnter sets
 * dead, and GoRight sets right and mirrors the sprite, so these three methods share their state
 * through those fields.
 */
using UnityEngine;

public class Jet_glay : MonoBehaviour {
	// 中心の値.
	private Vector3 m_centerPosition;
	// 各値.
	private float  m_degrees;
	
	// 移動速度.
	private float m_speed = -10.0f;
	// 移動幅.
	private float m_amplitude = 2.0f;
	// 移動周期.
	private float m_period = 7.5f;

	/// <summary>
	/// Mode 3 pairs right-facing targets with the L score and life counters and the others with the
	/// R ones; numbers and batuspwn serve every other mode.
	/// </summary>
	public Game_Over game_over;
	public Numbers numbers, numbersR, numbersL;
	public BatuSpwn batuspwn, batuspwnR, batuspwnL;
	public float rot;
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
	
	void Start () {
		// The spawn position becomes the centre line of the wave.
		m_centerPosition = transform.position;
		dead = false;
		Scale = 1.0f;
		
		rigidbody.transform.localEulerAngles = clone.transform.localEulerAngles;
		pos_new = new Vector3(0, 0, 0);
		
		wave = 270.0f* Mathf.Deg2Rad;
	}
	
	void FixedUpdate () {
		//GameOver
		if(game_over.Over && !dead) {
			// While the game is over, a live target stops and skips movement entirely.
			rigidbody.velocity = new Vector3(0, 0, 0);
			return;
		}
		
		if(dead) {
			// Scale shrinks by 0.01 per step, so it hits zero after 100 steps unless the game ends
			// first, which freezes it.
			if(!game_over.Over ) { Scale -= 0.01f; }
			rot += 0.75f; //回転スピード
			// Base extents are 1.71 by 0.45. A negative x keeps a right-facing target mirrored
			// during the spin.
			if(!right) {
				transform.eulerAngles = new Vector3(90.0f - (rot), 90, 270);
				gameObject.transform.localScale = new Vector3(1.71f*Scale, 1.0f, 0.45f*Scale);
			}
			else {
				transform.eulerAngles = new Vector3(90.0f + (rot), 90, 270);
				gameObject.transform.localScale = new Vector3(-1.71f*Scale, 1.0f, 0.45f*Scale);
			}
			
		}
		else {
			// 単振動の値を更新.
			float dt = Time.deltaTime;
			// With a speed of -10, the centre moves 10 units per second toward -x, or toward +x
			// when facing right.
			if(!right) {
				m_centerPosition.x += dt * m_speed;
			}
			else {
				m_centerPosition.x -= dt * m_speed;
			}
			// 360 / 7.5 gives 48 degrees per second. Example: after 1.875 seconds the phase is 90
			// degrees and the offset peaks at +2.
			float targetGrad = 360 / m_period;
			// Wrapping with Repeat keeps the phase between 0 and 360 however long the target
			// lives.
			m_degrees = Mathf.Repeat(m_degrees + (dt * targetGrad), 360.0f);
			float rad = m_degrees * Mathf.Deg2Rad;
			// The vertical offset stays between -2 and +2.
			Vector3 offset = new Vector3(0, m_amplitude * Mathf.Sin(rad), 0);
			
			// The fixed rotation is reapplied each step because the position is written directly
			// instead of being left to physics.
			transform.rotation = Quaternion.Euler(90, 180, 0);
			transform.position = m_centerPosition + offset;
		}
	}
	
	/// <summary>
	/// Mirrors the current x scale. It is not idempotent, so it is meant for a single call.
	/// </summary>
	public void GoRight() {
		right = true;
		transform.localScale = new Vector3(transform.localScale.x*-1, transform.localScale.y, transform.localScale.z);
	}
	
	/// <summary>
	/// A dead target ignores every trigger except KillBox. In mode 3, bullets from its own side are
	/// ignored.
	/// </summary>
	void OnTriggerEnter(Collider bullet) { //弾が飛んでくるとき
		if (bullet.gameObject.tag == "Bullet" && !dead) {
			if(Define.GAME_MODE==3) {
				//２人vs２人
				if(bullet.gameObject.name == "Bullet_L" && right) {
					
					// Gravity plus a horizontal push of 10 makes it fall. Setting dead also stops
					// the wave motion in FixedUpdate.
					rigidbody.velocity = new Vector3(10, 0, 0);
					rigidbody.useGravity = true; dead = true;
					sound_manager.PlayOneShot(SoundManager.SE_TANK_HIT);
					// Score by combo: 0→200 (hit), 1→250 (nice), 2→300 (great), 3 or more→250
					// (excellent). Only one branch fires because combo is incremented after them.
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
				// Outside mode 3, the target is pushed in the direction it faces.
				if(!right) {
					rigidbody.velocity = new Vector3(-10, 0, 0);
				}
				else {
					rigidbody.velocity = new Vector3(10, 0, 0);
				}
				rigidbody.useGravity = true; dead = true;
				sound_manager.PlayOneShot(SoundManager.SE_TANK_HIT);
				// The same table as above, on the single counter.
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
			// A non-bullet trigger while alive, including a KillBox, takes a life from the side
			// this target belongs to.
			if(Define.GAME_MODE==3) {
				if(right) {
					batuspwnL.life--;
				} else {
					batuspwnR.life--;
				}
			} else {
				batuspwn.life--;
			}
			// Destruction waits until the end of the frame, so the following Instantiate still
			// reads a valid transform.
			Destroy(gameObject);
			// The miss marker appears offset 19 units toward +x and 0.5 toward -z.
			Rigidbody clone = (Rigidbody)Instantiate(miss, transform.position + new Vector3(19,0,-0.5f), transform.rotation);
		} else if(bullet.gameObject.tag == "KillBox") {
			//GameOver用KillBox当たり判定(画面左端にもある)
			Destroy(gameObject);
		}
	}
}
