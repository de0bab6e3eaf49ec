/*
 * Swaps in a white sprite when GAME_MODE is 4, caches its physics and render components, and can
 * launch itself at 50 units along a direction derived from the cannon's angle.
 */
using UnityEngine;

public class Shot : MonoBehaviour
{
	public tk2dSprite Sprite;

	private Rigidbody rigidbody;
	private MeshRenderer mesh;
	private SphereCollider sphere_collider;
	
	public GameObject ShotObject;
	
	public Cannon cannon;
	
	// Use this for initialization
	void Start ()
	{
		if(Define.GAME_MODE==4) {
			Sprite.spriteId=Sprite.GetSpriteIdByName("meteorite_white");
		}
		rigidbody = this.gameObject.GetComponent<Rigidbody>();
		mesh = this.gameObject.GetComponent<MeshRenderer>();
		sphere_collider = this.gameObject.GetComponent<SphereCollider>();
		
		MeshRender(true);
	}
	// Update is called once per frame
	void Update ()
	{
	}
	private void Shoot(){
		float ShotSpeed = 50.0f;//スピード
		float rot=cannon.GetRot();
		// Direction is (sin, cos) of 0.7 minus the cannon angle in radians: an angle of 0.7 gives
		// rot 0, so velocity (0, 50), straight up.
		rot=0.0f-rot;
		rot+=0.7f;
		float vec_x = Mathf.Sin (rot);
		float vec_y = Mathf.Cos (rot);
		ShotMove (new Vector3(vec_x * ShotSpeed, vec_y * ShotSpeed, 0),ForceMode.VelocityChange);
	}
	public void ShotMove(Vector3 speed,ForceMode force_mode){
		// z is forced to zero so the shot stays in the 2D plane.
		rigidbody.AddForce (new Vector3(speed.x,speed.y,0),force_mode);
	}
	private void MakeShot(){
		Rigidbody clone = Instantiate (ShotObject) as Rigidbody;
	}
	public void MeshRender(bool flg)
	{
		mesh.enabled=flg;
		if(flg){
			gameObject.layer=LayerMask.NameToLayer("Default");
		}else{
			gameObject.layer=LayerMask.NameToLayer("NoHit");
		}
	}
	
}
