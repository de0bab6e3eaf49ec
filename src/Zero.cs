/*
 * Removes this digit on the first physics step in which scoring.updated is false, since Die starts
 * at 1. A digit whose noob a KillBox trigger has set is kept instead, until delete() is called.
 */
using UnityEngine;
using System.Collections.Generic;//ここでリスト構造を回収

public class Zero : MonoBehaviour {
	
	public Scoring scoring;	//動いているか
	
	public int Die;			//無言で回る時間
	public bool noob;		//消されてる？
	
	//****************************************
	void Start () 
	{
		noob = false;
		Die = 1;
	}
	//***************************************
	
	//**************************************
	void FixedUpdate () 
	{
		
		if( scoring.updated == false )	//動いていない時は
		{
			Die--;						//生きるな
		}
		
		if( noob == false && Die == 0 )	//死んでない　死んだ
		{
			Destroy(this.gameObject);			//Deleate
		}
	}
	//**************************************
	//************************************
	public void OnTriggerStay( Collider bullet )	//死
	{
	
		if( bullet.gameObject.tag == "KillBox" )//弾じゃないと
		{
			// noob is never cleared in this class, so the digit is exempt from automatic removal
			// from then on.
			noob = true;	//死
		}
	}
	//************************************
	
	//***********************************
	public void delete()	//お前は、もう、死んでいる(断言)
	{
		if( noob )	//死
		{
			Destroy(this.gameObject);			//Deleate
		}
	}
	//***********************************
}
