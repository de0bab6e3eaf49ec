/*
 * Shows P2 and hides P1 when Define.GAME_MODE is 3, and does the reverse in every other mode. The
 * choice is made once, in Start.
 */
using UnityEngine;

public class P1P2 : MonoBehaviour {
	
	public GameObject P1;
	public GameObject P2;
	
	//*************************************
	void Start () 
	{
		if( Define.GAME_MODE == 3 )
		{
			P1.SetActive(false);
			P2.SetActive(true);
		}
		else
		{
			P1.SetActive(true);
			P2.SetActive(false);
		}
	}
	//************************************
	
	//***********************************
	void Update () 
	{
	}
	//**********************************
}
