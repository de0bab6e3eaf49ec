/*
 * Keeps a public Numbers reference. Its Start and FixedUpdate are empty, so the component changes
 * nothing by itself.
 */
using UnityEngine;
using System.Collections.Generic;//ここでリスト構造を回収

public class Tens : MonoBehaviour {
	
	public Numbers numbers;		//現在地＋どれくらい見せているか
	
	//****************************************
	void Start () {
		
	}
	//***************************************
	
	//**************************************
	void FixedUpdate () 
	{
		
	}
	//**************************************
}
