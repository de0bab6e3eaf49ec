/*
 * Copies the materials of four source digit objects (num00 to num03) onto four display digits
 * (num0 to num3). The copy runs once in Start and once more on the first physics step, after which
 * fix blocks further copies. GetNumber maps a digit from 0 to 9 to one of ten materials.
 */
using UnityEngine;

public class R_Time : MonoBehaviour {
	
	public int number;							//持ってきた数字を入れる
	public Material Number;							//Prefab2を入れる
	public Material Zero;							//Prefab2を入れる
	public Material One;							//Prefab2を入れる
	public Material Two;							//Prefab2を入れる
	public Material Three;							//Prefab2を入れる
	public Material Four;							//Prefab2を入れる
	public Material Five;							//Prefab2を入れる
	public Material Six;							//Prefab2を入れる
	public Material Seven;							//Prefab2を入れる
	public Material Eight;							//Prefab2を入れる
	public Material Nine;							//Prefab2を入れる
	public GameObject num0;		//拡大する対象となるスコアカウンターをインスペクタから代入
	public GameObject num1;		//拡大する対象となるスコアカウンターをインスペクタから代入
	public GameObject num2;		//拡大する対象となるスコアカウンターをインスペクタから代入
	public GameObject num3;		//拡大する対象となるスコアカウンターをインスペクタから代入
	public GameObject num00;		//拡大する対象となるスコアカウンターをインスペクタから代入
	public GameObject num01;		//拡大する対象となるスコアカウンターをインスペクタから代入
	public GameObject num02;		//拡大する対象となるスコアカウンターをインスペクタから代入
	public GameObject num03;		//拡大する対象となるスコアカウンターをインスペクタから代入
	
	public bool fix;			//スコアの変更が終了しているかをどうかをチェック
	
	//****************************
	void Start () 
	{
		// The first physics step repeats these four copies, which picks up any source material
		// changed after Start.
		num0.renderer.material = num00.renderer.material ;
		num1.renderer.material = num01.renderer.material ;
		num2.renderer.material = num02.renderer.material ;
		num3.renderer.material = num03.renderer.material ;

		fix=false;
	}
	//*****************************

	//******+**********************
	void FixedUpdate () 
	{
		if( fix == false )
		{
			num0.renderer.material = num00.renderer.material ;
			num1.renderer.material = num01.renderer.material ;
			num2.renderer.material = num02.renderer.material ;
			num3.renderer.material = num03.renderer.material ;
			// fix is never cleared in this class, so later changes to the source materials are not
			// copied.
			fix = true;
		}
	}
	//***************************
	
	//数字に対応する画像を返す関数
	private Material GetNumber(int number)
	{
		//条件に応じた画像を返す
		if(number == 0)     { Number = Zero; }
		if(number == 1)     { Number = One; }
		if(number == 2)     { Number = Two; }
		if(number == 3)     { Number = Three; }
		if(number == 4)     { Number = Four; }
		if(number == 5)     { Number = Five; }
		if(number == 6)     { Number = Six; }
		if(number == 7)     { Number = Seven; }
		if(number == 8)     { Number = Eight; }
		if(number == 9)     { Number = Nine; }
		
		// Number is a field, so a value outside 0 to 9 returns the material stored by the last
		// matching call, or the Number set on the component.
		return Number;
	}
}
