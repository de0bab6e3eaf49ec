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
		
		// Nothing in this class sets flg_start, so the hand-off runs only if it is set from
		// outside.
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
