/*
 * Plays the start countdown. time runs down from 3 seconds and state follows it from 3 through 2
 * and 1 to 0. In the first second Ready follows this object and widens. When time falls to 1,
 * Ready is removed and Go takes its place. When time runs out, Alpha counts down before Go and
 * this object are destroyed.
 */
using UnityEngine;

public class StartUp : MonoBehaviour {

	public GameObject Ready;
	public GameObject Go;
	public Rigidbody	pos;
	
	private float time=3.0f;
	private int   state = 3;
	
	private float Alpha = 1.0f;
	private float Scale = 1.0f;
	
	
	//**********************************
	void Start () {
		
	}
	//**********************************
	
	//**********************************
	void FixedUpdate () 
	{
		
		if( time > 0 )
		{
			time -= Time.deltaTime;
		}
		
		if( time <= 2.0f && state != 2 )
		{
			state = 2;
		}
		
		if( time <= 1.0f && state != 1 )
		{
			state = 1;
		}
		
		if( time <= 0.0f && state != 0 )
		{
			state = 0;
		}
		
		if( state == 3 )
		{
			Ready.rigidbody.transform.position = this.rigidbody.transform.position;
			
			Scale += 0.025f;
			Ready.transform.localScale = new Vector3( Scale, 1.0f ,Scale*0.5f );
		}
		
		if( state == 2 )
		{
		}
		
		if( state == 1 )
		{
			Destroy( this.Ready.gameObject );
			
			Go.rigidbody.transform.position = this.rigidbody.transform.position;
			
			// Scale is shared, so Go begins at the width Ready reached, about 2.25 after Ready's
			// roughly 50 steps.
			Scale += 0.025f;
			Go.transform.localScale = new Vector3( Scale, 1.0f ,Scale*0.5f );
		}
		
		if( state == 0 )
		{
			if( Alpha >= 0 )
			{
				Alpha -=0.05f;
				state = -1;
			}
			else
			{
				Destroy( this.Go.gameObject );
				Destroy( this.gameObject );
			}
		}
	}
	//***********************************
}
