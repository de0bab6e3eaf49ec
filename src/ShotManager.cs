/*
 * Shares the sprite swap, cached components, z-locked force and layer toggle used by Shot, but
 * holds no launch logic of its own.
 */
using UnityEngine;

public class ShotManager : MonoBehaviour
{
	public tk2dSprite Sprite;
	private Rigidbody rigidbody;
	private MeshRenderer mesh;
	public GameObject ShotObject;//弾
	
	public Cannon cannon;
	
	// Use this for initialization
	void Start ()
	{
		if(Define.GAME_MODE==4) {
			Sprite.spriteId=Sprite.GetSpriteIdByName("meteorite_white");
		}
		rigidbody = this.gameObject.GetComponent<Rigidbody>();
		mesh = this.gameObject.GetComponent<MeshRenderer>();
		MeshRender(true);
	}
	// Update is called once per frame
	void Update ()
	{
	}
	private void Shoot(){
	}
	public void ShotMove(Vector3 speed,ForceMode force_mode){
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
