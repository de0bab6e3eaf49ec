/*
 * Drives one flying target that bobs up and down on a sine wave while its centre drifts sideways,
 * and cycles through three materials as a simple animation. Start captures the spawn position as
 * the centre, and FixedUpdate then moves that centre each physics step. OnTriggerEnter is where
 * the state changes: a bullet knocks the target out, adds a combo-based score to a Numbers counter
 * and sets dead; any other trigger reached while alive costs the matching BatuSpwn one life and
 * removes the object. Once dead, FixedUpdate stops the wave motion and plays a shrinking spin
 * instead.
 */
using UnityEngine;

public class Heri_meisai : MonoBehaviour {
	// 중심의 값.
	private Vector3 m_centerPosition;
	// 각도.
	private float  m_degrees;
	
	// 이동 속도.
	private float m_speed = -10.0f;
	// 이동 폭.
	private float m_amplitude = 5.0f;
	// 이동 주기.
	private float m_period = 7.5f;
	
	/// <summary>
	/// game_over.Over freezes the target while it is alive, and also stops the shrink once it is
	/// dead.
	/// </summary>
	public Game_Over game_over;
	/// <summary>
	/// Mode 3 has two sides: numbersL and batuspwnL serve right-facing targets, numbersR and
	/// batuspwnR serve the others, and numbers and batuspwn serve every other mode.
	/// </summary>
	public Numbers numbers, numbersR, numbersL;
	public BatuSpwn batuspwn, batuspwnR, batuspwnL;
	public int r, test;
	public float x, z;
	public Rigidbody clone;
	public Rigidbody hit, miss, nice, great, excellent;
	public float start_y;
	public bool dead;
	private float rot;
	private float wave;
	private float vel_y;
	private Vector3 pos_now;
	public Vector3 pos_new;
	private float Scale;
	public SoundManager sound_manager;
	
	/// <summary>
	/// Frames of the material cycle driven by count in FixedUpdate.
	/// </summary>
	public Material heri_meisai1, heri_meisai2, heri_meisai3;
	public int count;
	public bool right;
	
	void Start() {
		// The wave in FixedUpdate is built around this captured centre, so the spawn position
		// fixes the starting x and the height of the midline.
		m_centerPosition = transform.position;
		// Random.Range with int bounds excludes the upper bound, so r falls in -4..3.
		r = Random.Range(-4, 4);
		
		rot = 0.0f;
		wave = -0.005f;
		dead = false;
		Scale = 1.0f;
		test = 0;
		vel_y = 0.5f;
		start_y = rigidbody.position.y;
		
		// Copies the rotation of the clone prefab onto this object before FixedUpdate starts
		// setting rotations itself.
		rigidbody.transform.localEulerAngles = clone.transform.localEulerAngles;
		pos_new = new Vector3(0, 0, 0);
		
		wave = 270.0f* Mathf.Deg2Rad;
	}
	
	void FixedUpdate() {
		//GameOver処理
		if(game_over.Over && !dead) {
			// While the game is over, a live target is held in place and skips both the animation
			// and the movement.
			rigidbody.velocity = new Vector3(0, 0, 0);
			return;
		} else {
			// count advances once per step. Steps 5–9 show material 1 and steps 10–14 show
			// material 2. At 15 it shows material 3 and wraps to 0, and material 3 stays through
			// the following steps 1–4 because those counts change nothing. The cycle keeps running
			// after death.
			count++;
			if(count>=5 && count<10) {
				renderer.material = heri_meisai1;
			} else if (count>=10 && count < 15) {
				renderer.material = heri_meisai2;
			} else if (count >= 15) {
				renderer.material = heri_meisai3;
				count = 0;
			}
		}
		
		//落とされたなら
		if(dead) { 
			// Scale drops by 0.01 per step, so it reaches zero after 100 steps and keeps
			// decreasing after that. It stops changing once the game is over.
			if(!game_over.Over ) { Scale -= 0.01f; }
			//上から見てぐるぐる
			rot += 0.75f; //回転スピード
			// The sign of the x scale follows facing: negative when right, matching the mirror
			// applied by GoRight. The spin also turns the opposite way.
			if(!right) {
				transform.eulerAngles = new Vector3(90.0f - (rot), 90, 270);
				gameObject.transform.localScale = new Vector3(1.518f*Scale, 1.0f, 0.639f*Scale);
			}
			else {
				transform.eulerAngles = new Vector3(90.0f + (rot), 90, 270);
				gameObject.transform.localScale = new Vector3(-1.518f*Scale, 1.0f, 0.639f*Scale);
			}
			return;
		}
		else {
			// 단진동 운동 값 갱신.
			float dt = Time.deltaTime;
			// A speed of -10 moves the centre 10 units per second toward -x. Facing right reverses
			// it to +x.
			if(!right) {
				m_centerPosition.x += dt * m_speed;
			}
			else {
				m_centerPosition.x -= dt * m_speed;
			}
			// With a period of 7.5, the phase advances 48 degrees per second. Repeat keeps it in
			// 0..360, so one full bob takes 7.5 seconds.
			float targetGrad = 360 / m_period;
			m_degrees = Mathf.Repeat(m_degrees + (dt * targetGrad), 360.0f);
			float rad = m_degrees * Mathf.Deg2Rad;
			// The offset is only vertical, so the height swings between 5 below and 5 above the
			// centre.
			Vector3 offset = new Vector3(0, m_amplitude * Mathf.Sin(rad), 0);
			
			// The rotation is reset every step, so nothing else can leave this object tilted while
			// it is alive.
			transform.rotation = Quaternion.Euler(90, 180, 0);
			transform.position = m_centerPosition + offset;
		}
	}
	
	/// <summary>
	/// Mirrors the current x scale. A second call flips it back while right stays true.
	/// </summary>
	public void GoRight() {
		right = true;
		transform.localScale = new Vector3(transform.localScale.x*-1, transform.localScale.y, transform.localScale.z);
	}
	
	/// <summary>
	/// A trigger entered while dead is ignored unless its tag is KillBox. In mode 3 a bullet
	/// changes nothing unless it comes from the opposite side.
	/// </summary>
	void OnTriggerEnter(Collider bullet) { //弾が飛んでくるとき
		//Bulletにぶつかったとき
		if (bullet.gameObject.tag == "Bullet" && !dead) {
			//まだ落ちてないなら
			if(Define.GAME_MODE==3) {
				//２人vs２人
				if(bullet.gameObject.name == "Bullet_L" && right) {
					
					// Knocks the target sideways at 10 units per second. With gravity on it then
					// falls, and dead stops the wave motion.
					rigidbody.velocity = new Vector3(10, 0, 0);
					rigidbody.useGravity = true; dead = true;
					sound_manager.PlayOneShot(SoundManager.SE_TANK_HIT);
					// Combo 0, 1 and 2 give 200, 250 and 300 points with the hit, nice and great
					// pop-ups; combo 3 or more gives 250 with excellent. Only one branch matches,
					// because combo changes only after all of them. Each pop-up appears 0.5 units
					// toward -z.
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
					// Example: a fourth straight hit sees combo 3, scores 250, and leaves combo at
					// 4.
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
				// Outside mode 3, any bullet downs the target, and it is pushed back the way it
				// was travelling.
				if(!right) {
					rigidbody.velocity = new Vector3(-10, 0, 0);
				}
				else {
					rigidbody.velocity = new Vector3(10, 0, 0);
				}
				rigidbody.useGravity = true; dead = true;
				sound_manager.PlayOneShot(SoundManager.SE_TANK_HIT);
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
			// Any non-bullet trigger reached while alive counts as a miss, including a KillBox.
			// Right-facing targets charge the left side's lives.
			if(Define.GAME_MODE==3) {
				if(right) {
					batuspwnL.life--;
				} else {
					batuspwnR.life--;
				}
			} else {
				batuspwn.life--;
			}
			// Destroy is deferred to the end of the frame, so the next line still reads this
			// transform.
			Destroy(gameObject);
			// The miss marker is placed 19 units toward +x and 0.5 toward -z of the target.
			Rigidbody clone = (Rigidbody)Instantiate(miss, transform.position + new Vector3(19,0,-0.5f), transform.rotation);
		} else if(bullet.gameObject.tag == "KillBox") {
			//GameOver用KillBox当たり判定(画面左端にもある)
			Destroy(gameObject);
		}
	}
}
