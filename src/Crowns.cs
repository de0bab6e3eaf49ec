/*
 * Turns the three crown objects gold as finalscore.shown passes 10000, 20000 and 30000. The checks
 * run every frame and never set a crown back, and the Silver_Crown material is not used in this
 * class.
 */
using UnityEngine;

public class Crowns : MonoBehaviour {
	
	public FinalScore finalscore;
	
	public Material	Silver_Crown;
	public Material Gold_Crown;
	
	public GameObject	Crown1;
	public GameObject	Crown2;
	public GameObject	Crown3;
	
	
	//*************************************
	void Start () 
	{

	}
	//************************************
	
	//***********************************
	void Update () 
	{
		if( finalscore.shown >= 10000 )
		{
			Crown1.renderer.material = Gold_Crown;
		}
		
		if( finalscore.shown >= 20000 )
		{
			Crown2.renderer.material = Gold_Crown;
		}
		
		if( finalscore.shown >= 30000 )
		{
			Crown3.renderer.material = Gold_Crown;
		}
	}
	//**********************************
}
