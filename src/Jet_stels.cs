/*
 * Drives one flying enemy. While alive it blinks by fading its material alpha out and back in, and
 * it travels sideways along a sine wave around a drifting center. A matching bullet makes it fall
 * under gravity while spinning and shrinking, and adds combo-based points to a Numbers counter.
 * Any other trigger contact while alive costs a BatuSpwn a life and destroys the enemy with a miss
 * marker; once game_over.Over is set, live enemies halt.
 */
using UnityEngine;

public class Jet_stels : MonoBehaviour {
	public Color color;
	public float alpha;
	public Game_Over game_over;
	public Numbers numbers;
	public Numbers numbersR;
	public Numbers numbersL;
	public BatuSpwn batuspwn;
	public BatuSpwn batuspwnR;
	public BatuSpwn batuspwnL;
	private BatuSpwn batu;
	public int tean;

	public float rot = 0.0f;
	public Rigidbody clone;
	public Rigidbody hit;
	public Rigidbody miss;
	public Rigidbody nice;
	public Rigidbody great;
	public Rigidbody excellent;

	/// <summary>
	/// Set once on a scoring hit; from then on FixedUpdate runs the falling animation and
	/// OnTriggerEnter only reacts to the KillBox tag.
	/// </summary>
	public bool dead = false;
	public int test;
	public float mult;
	float wave;

	Vector3 pos_now;
	public Vector3 pos_new;

	float Scale;

    // SeManager
    public SoundManager sound_manager;

	/// <summary>
	/// True for enemies moving toward +x; in mode 3 it also decides which side's bullet can hit it
	/// and which side loses a life.
	/// </summary>
	public bool right;

	// 秒速何pixelで移動するか
	[SerializeField] private float m_speed = -10.0f;
	
	// 振りはば
	[SerializeField] private float m_amplitude = 1.0f;
	
	// 周期
	[SerializeField] private float m_period = 7.5f;
	
	// 中心位置
	private Vector3 m_centerPosition;
	
	// 時間で値を計算するので、度数法角度を保持しておく
	private float m_degrees;

	void Start () {
		color = renderer.material.color;
		color.a = 0.25f;
		renderer.material.color = color;
		m_centerPosition = transform.position;
		mult = 1.0f;
		dead = false;
		Scale = 1.0f;

		rigidbody.transform.localEulerAngles = clone.transform.localEulerAngles;

		pos_new = new Vector3 (0, 0, 0);
		wave = 0.5f * Mathf.PI*3;
	}

	void FixedUpdate () {
		// Only live enemies are stopped; dead ones keep their velocity and gravity and go on
		// falling.
		if (game_over.Over && !dead) {
			rigidbody.velocity = new Vector3(0.0f, 0.0f, 0.0f);
		}
		else {

			if (dead) {

				if (!game_over.Over) {
					// Shrinks by 0.01 of the base size per step until the game ends, while rot
					// adds 0.75 degrees per step. The negative x scale keeps right-moving enemies
					// mirrored as GoRight set them.
					Scale -= 0.01f;
				}
				rot += 0.75f;
				if (!right) {
					transform.eulerAngles = new Vector3(90.0f - rot, 90.0f, 270.0f);
					gameObject.transform.localScale = new Vector3 (1.77f * Scale, 1.0f, 0.375f * Scale);
				}

				else {
					transform.eulerAngles = new Vector3(90.0f + rot, 90.0f, 270.0f);
					gameObject.transform.localScale = new Vector3 (-1.77f * Scale, 1.0f, 0.375f * Scale);
				}
			}
			
			else {
				
				// 前フレームからの経過時間を取得
				float deltaTime = Time.deltaTime;
				
				// test counts steps spent at zero alpha, and mult sets the blink direction.
				// Starting at 0.25 with mult 1, alpha drops 0.0075 per step, about 34 steps to
				// zero. It is held there for 60 steps, then restarts at 0.001 and rises 0.0075 per
				// step, about 134 steps to 1, where mult flips back to fading out.
				if (color.a <= 0)
				{
					color.a = 0.0f;
					test += 1;
				}
				if (test >= 60) {
					color.a = 0.001f;
					test = 0;
					mult *= -1;
				}
				if (color.a >= 1) {
					mult *= -1;
				}
				if (mult > 0.0f)
				{
					color.a += -0.0075f;
				}
				if (mult < 0.0f)
				{
					color.a += 0.0075f;
				}
				
				renderer.material.color = color;
				
				// 横方向への移動量を計算して足し込む（上下移動には使用しない）
				// Time.deltaTimeは本当は移動量計算で掛けるべきではなく、計算式で経過時間として渡すべきだが、移動量計算に使う変数が少ないので仕方なく同時にここで足し込んでいる。
				if (!right) m_centerPosition.x += deltaTime * m_speed;
				else m_centerPosition.x -= deltaTime * m_speed;
				
				// １周の角度
				const float oneSecondDegrees = 360.0f;
				
				// 1秒に進む角度を計算
				float frameDegrees = oneSecondDegrees / m_period;
				
				// 前フレームから進んだ角度を足して度数角度を更新
				m_degrees = Mathf.Repeat(m_degrees + deltaTime * frameDegrees, 360.0f);
				
				// Mathf.SinとCosにはラジアン角度を渡さないと行けないのでラジアンにする
				float radians = m_degrees * ((2 * Mathf.PI) / 360.0f);
				
				// Y方向の移動量を計算する
				Vector3 moveY = new Vector3(0, m_amplitude * Mathf.Sin(radians), 0);
				
				// The fixed rotation is reapplied every step, replacing the angles copied from
				// clone in Start. With m_period 7.5 the wave turns 48 degrees per second, 0.96 per
				// 0.02-second step, and the offset stays within ±m_amplitude.
				transform.rotation = Quaternion.Euler(90.0f, 180.0f, 0.0f);
				transform.position = m_centerPosition + moveY;
			}
		}
	}

	/// <summary>
	/// Marks the enemy as moving toward +x and mirrors its x scale; FixedUpdate then drifts the
	/// center the opposite way to a left-moving one.
	/// </summary>
	public void GoRight(){
		right = true;
		// set the scale.
		transform.localScale = new Vector3(transform.localScale.x * -1, transform.localScale.y, transform.localScale.z);
	}
	
	/// <summary>
	/// Alive and tagged Bullet means score or ignore; alive with any other tag means a lost life;
	/// once dead, only the KillBox tag removes it.
	/// </summary>
	void OnTriggerEnter(Collider bullet)
	{
		if (!dead) {
			if (bullet.gameObject.tag == "Bullet") {
					if (Define.GAME_MODE == 3)
					{
						// GAME_MOODE == VS
						if(bullet.gameObject.name == "Bullet_L" && right){
							// In mode 3 a left bullet only hits right-moving enemies and a right
							// bullet only left-moving ones; other pairs leave the enemy untouched.
							// The hit pushes it on along its own heading.
							rigidbody.velocity = new Vector3(10.0f, 0.0f, 0.0f);
							rigidbody.useGravity = true;
							dead = true;
							sound_manager.PlayOneShot(SoundManager.SE_TANK_HIT);

							// Same point table as single-player, charged to the left counter.
							// combo rises only after all four checks, so exactly one fires: combo
							// 0 gives a hit marker and 200, combo 2 gives great and 300.
							if (numbersL.combo == 0)
							{
								Rigidbody new_hit =
									Instantiate(hit, transform.position + new Vector3(0, 0, -0.5f), transform.rotation) as Rigidbody;
								numbersL.score += 200;
							}
							if (numbersL.combo == 1)
							{
								Rigidbody new_nice =
									Instantiate(nice, transform.position + new Vector3(0, 0, -0.5f), transform.rotation) as Rigidbody;
								numbersL.score += 250;
							}
							if (numbersL.combo == 2)
							{
								Rigidbody new_great =
									Instantiate(great, transform.position + new Vector3(0, 0, -0.5f), transform.rotation) as Rigidbody;
								numbersL.score += 300;
							}
							if (numbersL.combo >= 3)
							{
								Rigidbody new_excellent =
									Instantiate(excellent, transform.position + new Vector3(0, 0, -0.5f), transform.rotation) as Rigidbody;
								numbersL.score += 250;
							}

							numbersL.combo++;
						}

						else if(bullet.gameObject.name == "Bullet_R" && !right){
							rigidbody.velocity = new Vector3(-10.0f, 0.0f, 0.0f);
							rigidbody.useGravity = true;
							dead = true;
							sound_manager.PlayOneShot(SoundManager.SE_TANK_HIT);
							
							if (numbersR.combo == 0)
							{
								Rigidbody new_hit =
									Instantiate(hit, transform.position + new Vector3(0, 0, -0.5f), transform.rotation) as Rigidbody;
								numbersR.score += 200;
							}
							if (numbersR.combo == 1)
							{
								Rigidbody new_nice =
									Instantiate(nice, transform.position + new Vector3(0, 0, -0.5f), transform.rotation) as Rigidbody;
								numbersR.score += 250;
							}
							if (numbersR.combo == 2)
							{
								Rigidbody new_great =
									Instantiate(great, transform.position + new Vector3(0, 0, -0.5f), transform.rotation) as Rigidbody;
								numbersR.score += 300;
							}
							if (numbersR.combo >= 3)
							{
								Rigidbody new_excellent =
									Instantiate(excellent, transform.position + new Vector3(0, 0, -0.5f), transform.rotation) as Rigidbody;
								numbersR.score += 250;
							}
							
							numbersR.combo++;						
						}
					}

					else
					{
						if(!right) rigidbody.velocity = new Vector3(-10.0f, 0.0f, 0.0f);
						else rigidbody.velocity = new Vector3(10.0f, 0.0f, 0.0f);
						rigidbody.useGravity = true;
						dead = true;
						sound_manager.PlayOneShot(SoundManager.SE_TANK_HIT);
						
						// Single-player scoring uses 200, 250 and 300 for the first three hits of a
						// combo and 250 for each one after them.
						if (numbers.combo == 0)
						{
							Rigidbody new_hit =
								Instantiate(hit, transform.position + new Vector3(0, 0, -0.5f), transform.rotation) as Rigidbody;
							numbers.score += 200;
						}
						if (numbers.combo == 1)
						{
							Rigidbody new_nice =
								Instantiate(nice, transform.position + new Vector3(0, 0, -0.5f), transform.rotation) as Rigidbody;
							numbers.score += 250;
						}
						if (numbers.combo == 2)
						{
							Rigidbody new_great =
								Instantiate(great, transform.position + new Vector3(0, 0, -0.5f), transform.rotation) as Rigidbody;
							numbers.score += 300;
						}
						if (numbers.combo >= 3)
						{
							Rigidbody new_excellent =
								Instantiate(excellent, transform.position + new Vector3(0, 0, -0.5f), transform.rotation) as Rigidbody;
							numbers.score += 250;
						}

						numbers.combo++;
					}
			}

			else {

				// A right-moving enemy costs the left spawner a life and a left-moving one the
				// right spawner; BatuSpwn shows the loss on a later step.
				if (Define.GAME_MODE == 3)
				{
					// GAME_MOODE == VS
					if(right)batuspwnL.life--;
					else batuspwnR.life--;
				}
				
				else
				{
					batuspwn.life--;
				}
				// Destroy takes effect at the end of the frame, so the miss marker below still
				// reads this enemy's position and is placed 19 units along x.
				Destroy(gameObject);
				Rigidbody new_miss = Instantiate(miss, transform.position + new Vector3(19.0f, 0, -0.5f), transform.rotation) as Rigidbody;

			}
		}

		else if (bullet.gameObject.tag == "KillBox") {
			Destroy(gameObject);
		}
	}
}
