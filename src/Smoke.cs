using UnityEngine;

/// <summary>
/// Wrapper around the ParticleSystem on the same object. It starts playing as soon as the object
/// starts.
/// </summary>
public class Smoke : MonoBehaviour {

	private ParticleSystem particle;

	// Use this for initialization
	void Start () {
		particle = gameObject.GetComponent<ParticleSystem>();
		particle.Play ();
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	/// <summary>
	/// Only calls Play or Stop when the state would change, so a running emission is not restarted.
	/// </summary>
	public void StartParticle (bool flg) {
		if(flg){
			if(!particle.isPlaying) {
				particle.Play ();
			}
		}else{
			if(!particle.isStopped) {
				particle.Stop ();
			}
		}
	}
}
