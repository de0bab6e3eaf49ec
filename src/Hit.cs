/*
 * Removes its GameObject after 30 physics steps, counted down from Start. At the default 50 steps
 * a second that is 0.6 seconds.
 */
using UnityEngine;

//消したら、火花とかも消えちゃったので分けて、無理やり1秒後消した

public class Hit : MonoBehaviour {
	
	public int die;		//生きられる時間
	
	//*************************************
	void Start () 
	{
		die = 30;
	}
	//************************************
	
	//***********************************
	void FixedUpdate () 
	{
		die--;		//Deathcount
		
		if( die == 0 )
		{
			Destroy( this.gameObject );
		}
	
	}
	//**********************************
}
