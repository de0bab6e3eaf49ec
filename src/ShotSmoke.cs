/*
 * Switches the smoke particle system on or off. StartParticle checks the current state first, so a
 * repeated call while the effect is playing does not restart it.
 */
using UnityEngine;

public class ShotSmoke : MonoBehaviour {
	
	public ParticleSystem particle;
	
	//*************************************
	void Start () 
	{
		particle  = gameObject.GetComponent<ParticleSystem>();
	}
	//************************************
	
	//***********************************
	void Update () 
	{
		
	
	}
	//**********************************
	
	public void StartParticle( bool flg )
	{
		if( flg )
		{
			if( !particle.isPlaying )
			{
			 	particle.Play();
			}
		}
		else
		{
		 	if( !particle.isStopped )
			{
			 	particle.Stop();
			}
		}
	}
}
