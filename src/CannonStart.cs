using UnityEngine;

/// <summary>
/// One-shot opening launcher. It removes itself once flg_start is set.
/// </summary>
public class CannonStart : MonoBehaviour
{
	public Player player;
	public tk2dSprite shuttle;
	public Smoke particle_red;
	public Smoke particle_white;
	
	private bool flg_escape;
	private bool flg_start;
	
	// Use this for initialization
	void Start ()
	{
		particle_red.StartParticle(false);
		particle_white.StartParticle(false);
	}
	
	// 画面をタッチしたらスタート
	void Update ()
	{
		if(Input.GetMouseButtonDown(0)){
			flg_start = true;
		}
	}
	
	// Update is called once per frame
	void FixedUpdate ()
	{
		// The player mesh is hidden while it rides the shuttle. Because this runs every physics
		// step, it overrides any other MeshRender call until this object is destroyed.
		if(player.flg_shuttle){
			player.MeshRender(false);
		}else{
			player.MeshRender(true);
		}
		
		// A touch on the screen sets flg_start, and the hand-off runs on the next step.
		if(flg_start){
			
			TouchAndMouse.flg_start=true;
			TouchAndMouse.flg_space=true;
			player.flg_startCannon=false;
			player.rigidbody.useGravity=false;
			// Destroyed last, so the flags above are written exactly once.
			Destroy(gameObject);
		}		
	}
	
}
