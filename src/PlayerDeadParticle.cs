using UnityEngine;

public class PlayerDeadParticle : MonoBehaviour {
	
	private bool flg_use;
	public ParticleSystem particle;
	public Player player;
	// Use this for initialization
	void Start () {
		particle.Stop ();
	}
	
	// Update is called once per frame
	void FixedUpdate () {
		// Plays once at the death position. flg_use stays set, so it never plays again in this
		// scene.
		if(Player.flg_dead && !flg_use){
			particle.transform.position=player.transform.position;
			particle.Play();
			flg_use = true;
		}
			
		if(!flg_use){		
			particle.Stop();
		}
	}
}
