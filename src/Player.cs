/*
 * Runs the player each physics step: it records the best distance from PlayerObject, measures
 * signed speed from the change in position, decays the dash boost in addspeed with a small tilt,
 * and draws the player toward the cannon it sits in. Collision and trigger callbacks either kill
 * the player or seat it in a cannon. Static flags (InvincibleFlg, CannonFlg, flg_dead) are shared
 * with other scripts, and distance and speed text update only after TouchAndMouse.flg_start or
 * flg_startCannon is set. Start must run first, because it caches the components every other
 * method uses and resets the shared flags.
 */
using UnityEngine;

public class Player : MonoBehaviour
{
	/// <summary>
	/// Static, so every Player shares it; while true, Acceleration does nothing, needles don't
	/// kill, and aliens are destroyed on contact.
	/// </summary>
	public static bool InvincibleFlg = false;
	
	public const int STATE_START = 0;
	public const int STATE_NORMAL = 1;
	public const int STATE_RESULT = 2;
	
	private const int MAGNET_TIME = 2;
	
	public TextMesh speed_display;
	
	private tk2dAnimatedSprite image_anime;
	private tk2dSprite image_sprite;
	
	private Vector3 OldPosition = Vector3.zero;
	private bool ForwardFlg = true;
	
	public GoalMessage goal_message;
	public GameOverMessage gameover_message;
	
	public int PlayerState=STATE_NORMAL;
	
	private Rigidbody rigidbody;
	private MeshRenderer mesh;
	private SphereCollider sphere_collider;
	
	public Score score;
	public Result result;
	public Smoke smoke;
	public Smoke dashsmoke;
	
	public TextMesh distance_text;
	private float distance;
	public float distance_max;
	
	/// <summary>
	/// Converts movement per physics step into the displayed speed: a step of 0.5 units gives 100.
	/// </summary>
	private float Speed_Coefficient = 200.0f;
	
	private float Speed;
	public GameObject PlayerObject;
	
	public DeadAnime dead_anime;
	public float Distance;
	
	public PlayerTracking player_magnet_area;
	private float InvincibleTime;
	public ParticleSystem InvincibleEffect;
	
	public Camera camera;
	public int max_speed;
	public SoundManager sound_manager;
	public CannonInfo cannon_info;
	public Cannon UseCannon;
	
	public float addspeed;
	public float baseSpeed;
	public static bool CannonFlg;
	public static bool TankFlg;
	
	public bool flg_startCannon;
	
	public GuardBlock guardblock;
	
	public bool flg_accele;
	public bool flg_add;
	/// <summary>
	/// Read by PlayerDeadParticle, which plays its particles at the player's position once this
	/// turns true.
	/// </summary>
	public static bool flg_dead;//プレイヤーが死んだか
	
	public bool flg_shuttle;
	
	public bool flg_rotasion;
	/// <summary>
	/// Step counter that limits how often the speed text is rewritten.
	/// </summary>
	private int nCnt;
	
	/// <summary>
	/// Cached rotation whose z component is edited directly and written back to tilt the sprite
	/// during a boost.
	/// </summary>
	private Quaternion rot_player;
	// Use this for initialization
	void Start ()
	{
		rigidbody = this.gameObject.GetComponent<Rigidbody>();
		mesh = this.gameObject.GetComponent<MeshRenderer>();
		sphere_collider = this.gameObject.GetComponent<SphereCollider>();
		image_anime=this.gameObject.GetComponent<tk2dAnimatedSprite>();
		image_sprite=this.gameObject.GetComponent<tk2dSprite>();
		
		if(!Define.DEFINE_DROID_MODE_FLG){
			// Frames 0–1 and 2–3 share a sprite, so each pose of the dash loop lasts two frames.
			image_anime.anim.clips[0].frames[0].spriteId=image_sprite.GetSpriteIdByName("player_dash1");				
			image_anime.anim.clips[0].frames[1].spriteId=image_sprite.GetSpriteIdByName("player_dash1");				
			image_anime.anim.clips[0].frames[2].spriteId=image_sprite.GetSpriteIdByName("player_dash2");				
			image_anime.anim.clips[0].frames[3].spriteId=image_sprite.GetSpriteIdByName("player_dash2");				
		}else{
			image_anime.anim.clips[0].frames[0].spriteId=image_sprite.GetSpriteIdByName("droid_dash1");				
			image_anime.anim.clips[0].frames[1].spriteId=image_sprite.GetSpriteIdByName("droid_dash1");				
			image_anime.anim.clips[0].frames[2].spriteId=image_sprite.GetSpriteIdByName("droid_dash2");				
			image_anime.anim.clips[0].frames[3].spriteId=image_sprite.GetSpriteIdByName("droid_dash2");				
		}
		InitInvincible();
		OldPosition = this.gameObject.transform.position;
		
		// Statics outlive a scene reload, so each new run clears them here.
		CannonFlg=false;
		flg_startCannon=false;
		
		addspeed=0.0f;
		
		flg_add=false;
		
		flg_dead=false;
		
		flg_shuttle=false;
		
		rot_player=rigidbody.transform.rotation;
		
		PlayerStart();
	}
	// Update is called once per frame
	void FixedUpdate()
	{
		if(PlayerState != STATE_RESULT){
			if(flg_startCannon || TouchAndMouse.flg_start){
				if(!CannonFlg){
					// While in a cannon, distance is not remeasured; distance_max only grows, so
					// the text shows the best reach, e.g. 40 then 35 still reads "40km".
					distance=this.gameObject.transform.position.x - PlayerObject.transform.position.x;
				}
				if(distance_max <= distance){
					distance_max = distance;	
				}
				Distance=distance_max;
				distance_text.text=(int)Distance+"km";
			}
		}
		if(0.0f < addspeed){
			if(!CannonFlg){
				dashsmoke.StartParticle(true);
			}
			// The boost decays 0.5 per step, so the 60 cap lasts 120 steps.
			addspeed -= 0.5f;
			// From z 0, seven steps of 0.008 reach -0.056 and the tilt stops; a cannon sets
			// flg_rotasion to block it.
			if(-0.05f < rot_player.z && !flg_rotasion){
				rot_player.z-=0.008f;
				rigidbody.transform.rotation=rot_player;
			}
			// Clamps any overshoot below zero and clears flg_add when the boost runs out.
			if(addspeed < 0.0f){
				addspeed = 0.0f;
				flg_add = false;
			}
		}else{
			flg_add = false;
			if(!flg_rotasion){
				rot_player.z=0.0f;
				rigidbody.transform.rotation=rot_player;
			}
		}
		
	 	// Signed, so moving back gives a negative Speed and ForwardFlg false; max_speed compares
	 	// the signed value and so records only forward speed.
	 	Speed = (this.gameObject.transform.position.x - OldPosition.x) *Speed_Coefficient;
		if(0 <= Speed){//進行方向前
			ForwardFlg = true;
		}else{
			ForwardFlg = false;//進行方向後
		}
		int speed = (int)Mathf.Abs(Speed);
		if(max_speed < Speed){
			max_speed=(int)Speed;	
		}
		OldPosition = this.gameObject.transform.position;
		// Integer division raises the animation rate by 1 fps per 30 speed: speed 90 gives 6 fps.
		image_anime.anim.clips[0].fps = (3 + (speed/30));
		// After the first cycle the text updates every third step.
		if(2 < nCnt) {
			if(flg_startCannon || TouchAndMouse.flg_start){
				speed_display.text = speed + "km/h";
			}
			nCnt=0;
		}
		nCnt++;
		
		if(CannonFlg){
			collider.enabled=false;
			//DrillCannonに入ってる
			if(UseCannon != null){
				Vector3 player_pos=this.gameObject.transform.position;
				// Each axis moves 0.5 toward the cannon until inside a 0.6-wide band around its
				// centre, which a 0.5 step cannot jump over.
				if(player_pos.x < UseCannon.transform.position.x-0.3f){
					player_pos.x+=0.5f;
				}
				if(player_pos.x > UseCannon.transform.position.x+0.3f){
					player_pos.x-=0.5f;
				}
				if(player_pos.y < UseCannon.transform.position.y-0.3f){
					player_pos.y+=0.5f;
				}
				if(player_pos.y > UseCannon.transform.position.y+0.3f){
					player_pos.y-=0.5f;
				}
				this.gameObject.transform.position=player_pos;
				
				flg_rotasion=true;
			}
		}else{
			collider.enabled=true;
		}
	}
	public void PlayerStart(){
		PlayerState=STATE_NORMAL;//プレイヤーが動ける状態にする。
		// A zero VelocityChange force adds no velocity; this call only puts the state back to
		// normal.
		PlayerMove(new Vector3(0,0,0),ForceMode.VelocityChange);
	}
	public void PlayerVelocity_y(float vel_y){
		Vector3 v=rigidbody.velocity;
		// Replaces only the vertical velocity and keeps the horizontal part.
		v.y= vel_y;
		rigidbody.velocity = v;
	}
	
	public void PlayerMove(Vector3 speed,ForceMode force_mode){
		rigidbody.AddForce (new Vector3(speed.x,speed.y,speed.z),force_mode);
	}
	
	public void PlayerStop()
	{
		rigidbody.Sleep ();
	}
	
	public bool GetForwardFlg (){
		return ForwardFlg;
	}
	public float GetSpeed (){
		return Speed;
	}
	public void Acceleration (){
		if(InvincibleFlg == false){
			// Adds 30 units of velocity at once along the player's right axis.
			PlayerMove(transform.right*30.0f,ForceMode.VelocityChange);
		}
	}
	public void MeshRender(bool flg)
	{
		mesh.enabled=flg;
		if(flg){
			// Hiding also moves the object to the NoHit layer, and showing moves it back to
			// Default.
			gameObject.layer=LayerMask.NameToLayer("Default");
		}else{
			gameObject.layer=LayerMask.NameToLayer("NoHit");
		}
	}
	
	public void Dead()
	{
		// OnCollisionStay can call this every step, so a second call returns here.
		if(PlayerState==STATE_RESULT){
			return;
		}
		// The -100 default makes the first death record any position beyond x = -100.
		if(PlayerPrefs.GetFloat("LongestRecord",-100) < this.gameObject.transform.position.x){
			PlayerPrefs.SetFloat("LongestRecord", this.gameObject.transform.position.x);
		}
		PlayerState=STATE_RESULT;
		gameover_message.StartMessage();
		rigidbody.velocity = Vector3.zero;
		Instantiate(dead_anime, transform.position, transform.rotation);
		
		// Deactivating the object stops its FixedUpdate, so the frozen velocity and state stay
		// until reload.
		this.gameObject.SetActive(false);
		player_magnet_area.gameObject.SetActive(false);
		
		TouchAndMouse.flg_start=false;
			
		flg_dead=true;
	}
	public void InitInvincible()//Start処理で呼び出し
	{
		InvincibleFlg = false;
		InvincibleTime = 0;
		guardblock.Pop(false);
		flg_accele = false;
	}
	/// <summary>
	/// Turns on shared invincibility, the guard block and the effect; the time is stored in
	/// InvincibleTime.
	/// </summary>
	public void Invincible(float time)
	{
		InvincibleFlg = true;
		InvincibleTime = time;
		guardblock.Pop(true);
		flg_accele = true;
		InvincibleEffect.Play();
	}
	
	void OnCollisionEnter(Collision collision) {
		if(collision.gameObject.tag == "Needle" && InvincibleFlg == false){
			Dead();
		}
		if(collision.gameObject.tag == "SpaceAlien"){
			if(InvincibleFlg == false){
				Dead();
			}else{
				Destroy(collision.gameObject);
			}
		}
	}
	void OnCollisionStay(Collision collision) {
		// Repeats the enter check each step, so a needle or alien still touching when
		// invincibility is off also kills.
		if(collision.gameObject.tag == "Needle" && InvincibleFlg == false){
			Dead();
		}
		if(collision.gameObject.tag == "SpaceAlien"){
			if(InvincibleFlg == false){
				Dead();
			}else{
				Destroy(collision.gameObject);
			}
		}
	}
	
	void OnTriggerStay(Collider collider) {
		if(collider.gameObject.tag=="Cannon" && !CannonFlg & UseCannon!=null){
			UseCannon=collider.gameObject.GetComponent<Cannon>();
			
			if(UseCannon.CheckUse()){
				InvincibleTime=0.0f;
				CannonFlg=true;
				
				rigidbody.velocity= Vector3.zero;
				rigidbody.angularVelocity=Vector3.zero;
				rigidbody.useGravity=false;
				
				MeshRender(false);
				if(TouchAndMouse.flg_start){
					cannon_info.Pop(true);
				}
				sound_manager.PlayOneShot(SoundManager.SE_CANNON_RIDE);
			}
		}
	}
	
	void OnTriggerEnter (Collider collider)
	{
		if(collider.gameObject.tag=="Cannon"){
			UseCannon=collider.gameObject.GetComponent<Cannon>();
			
			// The player is seated only if the cannon accepts it; velocities are zeroed and
			// gravity turned off, so FixedUpdate can draw the player to the cannon's centre.
			if(UseCannon.CheckUse()){
				InvincibleTime=0.0f;
				CannonFlg=true;
				
				rigidbody.velocity= Vector3.zero;
				rigidbody.angularVelocity=Vector3.zero;
				rigidbody.useGravity=false;
				
				MeshRender(false);
				// The cannon hint appears only after the game has started.
				if(TouchAndMouse.flg_start){
					cannon_info.Pop(true);
				}
				sound_manager.PlayOneShot(SoundManager.SE_CANNON_RIDE);
			}
		}
	}
}
