/*
 * Controls a helicopter enemy. While alive, it moves its centre horizontally at 9 units per
 * second, bobs on a sine wave of amplitude 5 and period 7.5 seconds, and cycles three materials
 * every 5 steps. A bullet hit kills it: gravity turns on, it gets a sideways push, sounds play,
 * and game_over.flg and enemyManager.tk are set. Once dead, it spins and shrinks until a KillBox
 * trigger destroys it. In mode 3, only a bullet from the opposing side counts, and its colour set
 * depends on its direction.
 */
using UnityEngine;

public class Heri_closs : MonoBehaviour {
	
	Vector3 m_centerPosition;
	float m_degrees;
	public float rot;

	public Camle camle;
	public Game_Over game_over;
	public Scoring scoring;
	public Numbers numbers;
	public BatuSpwn batuspwn;
	public EnemyManager enemyManager;
	public Rigidbody clone;
	public bool dead;
	public float test;
	public int count;
	float wave;
	private Vector3 pos_now;
	public Vector3 pos_new;
	public float Scale;
	public SoundManager sound_manager;
	public Material heri_closs1;
	public Material heri_closs2;
	public Material heri_closs3;

	public Material heri_Green_closs1;
	public Material heri_Green_closs2;
	public Material heri_Green_closs3;

	public Material heri_Red_closs1;
	public Material heri_Red_closs2;
	public Material heri_Red_closs3;

	public AudioSource stop;

	private float m_speed = -9.0f;
	
	// 振動の振幅
	private float m_amplitude = 5.0f; 
		
	// 周期
	private float m_period = 7.5f;

	public bool right;
	
	void Start () {
		m_centerPosition = transform.position;	

		dead = false;
		Scale = 1.0f;
		count = 0;
		pos_new = new Vector3 (0, 0, 0);
		wave = 3.0f * Mathf.PI / 2.0f;

		// In mode 3, a right-moving helicopter uses the green materials and a left-moving one the
		// red.
		if (Define.GAME_MODE == 3) {
			if (right) {
				heri_closs1 = heri_Green_closs1;
				heri_closs2 = heri_Green_closs2;
				heri_closs3 = heri_Green_closs3;
			} else {
				heri_closs1 = heri_Red_closs1;
				heri_closs2 = heri_Red_closs2;
				heri_closs3 = heri_Red_closs3;
			}
		}
	}


	
	
	void FixedUpdate () {
		// After game over, a living helicopter is held still and its animation pauses. One that is
		// already dead keeps falling and spinning.
		if(game_over.Over && !dead){
			rigidbody.velocity = new Vector3(0f,0f,0f);
		}else{
			count++;
			if(count >= 5 && count < 10){
				renderer.material = heri_closs1;
			}
			if(count >= 10 && count < 15){
				renderer.material = heri_closs2;
			}
			if(count >= 15){
				renderer.material = heri_closs3;
				count = 0;
			}
			
			
			if (dead){
				if(!game_over.Over){
					// The shrink happens only while the game is running. Scale drops by 0.01 per
					// step from 1.
					Scale -= 0.01f;
				}	
				// The tilt grows by 0.75 degrees per step. It goes in opposite directions for the
				// two sides, and the negative x scale keeps the mirroring that GoRight applied,
				// since this line overwrites the scale.
				rot += 0.75f;
				
				if(!right){
					transform.eulerAngles = new Vector3(90f-rot,90,270);
					gameObject.transform.localScale = new Vector3(1.518f*Scale,1.0f,0.693f*Scale);
				}else{
					transform.eulerAngles = new Vector3(90f+rot,90,270);
					gameObject.transform.localScale = new Vector3(-1.518f*Scale,1.0f,0.693f*Scale);

				}
			} else {
				// Time.deltaTimeを使わない場合は１フレームの時間と仮すると
				// 平行移動の場合は　m_centerPosition.x += m_speed * 0.02f;
				// とする必要がある
				float dt = Time.deltaTime;			
				
				// m_speed is negative, so a left-moving centre decreases in x and a right-moving
				// one increases.
				if(!right){
					// 平行移動
					m_centerPosition.x += dt * m_speed;
				}else{
					// 右側に行く場合は＋に
					m_centerPosition.x -= dt * m_speed;
				}
				
				// 周期を元に、１秒あたりの位相の変化量を算出
				float degreesPerSec	= 360.0f / m_period;
				// 経過時間をもとに、何度位相を進めれば良いか計算
				m_degrees = Mathf.Repeat( m_degrees + dt * degreesPerSec, 360.0f );
				// 度数からラジアンに変換
				float radians	= m_degrees * Mathf.Deg2Rad;
				
				// 現在位置から振幅と周波数を元に次Y座標を計算
				Vector3 offset	= new Vector3( 0.0f, m_amplitude * Mathf.Sin(radians), 0.0f );
				
				// Rotation is reset every step, so live motion never builds up any tilt.
				transform.rotation = Quaternion.Euler( 90.0f,180,0);
				transform.position = m_centerPosition + offset;
			}
		}
	
	}

	public void GoRight() {
			right = true;
			// Mirrors the current x scale so the model faces right.
			transform.localScale = new Vector3(transform.localScale.x*-1f,transform.localScale.y,transform.localScale.z);

	}


	void OnTriggerEnter(Collider bullet) {

		if (!dead) {
			if (bullet.gameObject.tag == "Bullet"){
				if(Define.GAME_MODE == 3) {
					// Bullet_L only kills a right-moving helicopter and Bullet_R only a
					// left-moving one. Any other bullet passes through without effect.
					if (bullet.gameObject.name == "Bullet_L" && right){
						rigidbody.velocity = new Vector3(10f, 0, 0);
						rigidbody.useGravity = true;
						dead = true;
						sound_manager.PlayOneShot(SoundManager.VOICE);        
						sound_manager.PlayOneShot(SoundManager.SE_SIREN3);
						game_over.flg = true;
						enemyManager.tk = true;
					}

					if (bullet.gameObject.name == "Bullet_R" && !right){
						rigidbody.velocity = new Vector3(-10f, 0, 0);
						rigidbody.useGravity = true;
						dead = true;
						sound_manager.PlayOneShot(SoundManager.VOICE);        
						sound_manager.PlayOneShot(SoundManager.SE_SIREN3);
						game_over.flg = true;
						enemyManager.tk = true;
					}
				}else{
					// The death push follows the direction of travel: 10 units per second toward
					// −x for left-moving and +x for right-moving.
					if (!right){
					rigidbody.velocity = new Vector3(-10f, 0, 0);
						}else{
					rigidbody.velocity = new Vector3(10f, 0, 0);
					}

					rigidbody.useGravity = true;
					dead = true;
					sound_manager.PlayOneShot(SoundManager.VOICE);        
					sound_manager.PlayOneShot(SoundManager.SE_SIREN3);
					game_over.flg = true;
					enemyManager.tk = true;
				}
		}else{
				// While alive, any non-bullet trigger removes the helicopter and lowers the
				// spawner's kind-0 count.
				enemyManager.count--;
				Destroy (gameObject);
				}
		}else{
			// After death, only a KillBox trigger removes the wreck, playing the hit sound first.
			if (bullet.gameObject.tag == "KillBox"){
				sound_manager.PlayOneShot(SoundManager.SE_TANK_HIT);
					Destroy (gameObject);
				}
			}
	}
}
