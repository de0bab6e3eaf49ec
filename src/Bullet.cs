/*
 * A reusable projectile. ShootL and ShootR record which side fired and call Shoot. Shoot fires
 * only while houtou.rot_flg is set, the game is not over and Shootable is true. When it fires, it
 * places the body at bulletspwan's last cached position and launches it along the turret angle
 * from houtou.GetRot. After a shot, FixedUpdate shrinks the x and z scale, and MeshRender switches
 * visibility and the collision layer together.
 */
using UnityEngine;

public class Bullet : MonoBehaviour {
	

	public Game_Over game_over;
	public Numbers numbers;
	Rigidbody rigidbody;
	MeshRenderer mesh;
	public GameObject BulletObject;
	public ShotSmoke shotsmoke;
	public Houtou houtou;
	public Heri_meisai heri_meisai;
	public bool Shootable;
	public Bulletspawn bulletspwan;
	float scale;
	float x = 0;
	float y = 0;
	public Vector3 tankdir;
	Vector3 tankpos;
	Vector3 reset;
	public SoundManager sound_manager;
	public int side;


	void Start(){
		rigidbody = gameObject.GetComponent<Rigidbody> ();
		mesh = gameObject.GetComponent<MeshRenderer> ();
		reset = new Vector3 (0, 0, 0);
		MeshRender (true);
		numbers.combo = 0;
		Shootable = false;
	}

	void FixedUpdate () {
		if (scale >= 0) {
			// After a shot sets scale to 1, it drops by 0.0125 per fixed step, so the flattened
			// shape reaches about zero after 80 steps.
			scale -= 0.02f / 1.6f;
		}
		gameObject.transform.localScale = new Vector3(0.2f*scale,1.0f,0.5f*scale);
	}
		void Shoot (){
		if (houtou.rot_flg) {
			if (game_over.Over) {}
			else if (Shootable) {
				sound_manager.PlayOneShot(SoundManager.SE_TANK_SHOT);
				shotsmoke.particle.Play ();
				scale = 1f;
				// Clearing rot_flg blocks any further shot until houtou sets the flag again.
				houtou.rot_flg = false;			
				houtou.rot_time = 35;
				// Velocity is zeroed first, so the launch below does not add to leftover motion
				// from the previous shot.
				rigidbody.velocity = reset;
				numbers.combo = 0;
				float force_f = 85.0f;
				float rot = houtou.GetRot ();
					x = Mathf.Sin (rot / 100.0f);
					y = Mathf.Cos (rot / 100.0f);
					tankdir = new Vector3 (-x * force_f*1.9f, y * force_f , 0);
				tankpos = bulletspwan.GetPos ();
				rigidbody.transform.localEulerAngles = new Vector3 (0, rot, 0);
				rigidbody.transform.position = tankpos;
				// VelocityChange applies tankdir as an instant velocity that ignores the body's
				// mass.
				rigidbody.AddForce (tankdir, ForceMode.VelocityChange);
				}
			}		
				}
	public void ShootL() {
		side = 1;
		Shoot ();
	}

	public void ShootR() {
		side = 2;
		Shoot ();
	}

	void OnTriggerEnter (Collider collision) {
		if (collision.gameObject.tag == "Player") {
			Destroy (collision.gameObject);
		}
	}

	public void MeshRender(bool flg){
		mesh.enabled = flg;
		if (flg) {
			// Showing the mesh also puts the object on the Default layer; hiding it moves it to
			// NoHit, so visibility and collidability change together.
			gameObject.layer = LayerMask.NameToLayer("Default");
		} else {
			gameObject.layer = LayerMask.NameToLayer ("NoHit");
		}
	}
}
