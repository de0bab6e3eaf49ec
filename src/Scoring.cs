/*
 * Builds the score row out of digit prefabs. On each physics step while shown is below score, the
 * object moves its own transform right from Strt_pos and spawns one prefab per digit, 5.5 units
 * apart, highest place first. updated is cleared while a row is being rebuilt and set again when
 * shown reaches score. Zero components read that flag to remove themselves.
 */
using UnityEngine;
using System.Collections.Generic;//ここでリスト構造を回収

/// <summary>
/// Draws a score as a row of digit models. Each physics step while shown is below score, shown
/// advances by 10 and the whole row is drawn again.
/// </summary>
public class Scoring : MonoBehaviour {
	
	private Rigidbody rigidbody;	// Rigidbody型のインスタンスを宣言
	private MeshRenderer mesh;
	private BoxCollider box_collider;
	
	//数字表示に使用
	public Rigidbody 	clone;			//実際に表示するポリゴン
	public Rigidbody	comeBack;
	public Vector3 	 	Strt_pos;		//Prefab2の位置の保存
	public bool			updated;		//表示状態が全部出るまでスコアを進ませないようにする場合に使用
	
	
	public int combo;		//コンボが続いている間を管理
	
	public Rigidbody Zero;
	public Rigidbody One;
	public Rigidbody Two;
	public Rigidbody Three;
	public Rigidbody Four;
	public Rigidbody Five;
	public Rigidbody Six;
	public Rigidbody Seven;
	public Rigidbody Eight;
	public Rigidbody Nine;
		
	public int score;		//試し用
	public int shown;		//点数表示用
	
	//************************************
	void Start () {
		
		rigidbody = gameObject.GetComponent<Rigidbody>();
		
		Strt_pos =  rigidbody.position;		//Prefab2の位置取得
		
		score = 0;		//試し用
		shown = 0;		//どこまで受け取ったか
		updated = true;				//表示状態が全部出るまでスコアを進ませないようにする場合に使用
		
		// One zero digit is spawned at the start position, so the row is not empty before any
		// points arrive.
		clone = Zero;	//表示しない場合も絶対初期化する
		Rigidbody temporary = (Rigidbody)Instantiate (clone, this.transform.position, transform.rotation);	//左に置いておく
	}
	//************************************
	
	//***********************************
	void FixedUpdate () {
		
		//表示わ——————————————
		
		
		if( shown < score )
		{
			updated = false;		//アップデート禁止
			// Each digit moves this object 5.5 units right, so the start position is restored
			// first. Without this, each redraw would begin where the previous row ended.
			this.transform.position = Strt_pos;		//位置をずらさないように初期化してから置くので
			shown+=10;				//DestroyするまでFixedUpdateは走り続けるので、shownが進んでいる分は表示しない。
			
			// For example, a score of 120 reached from 0 takes 12 steps; the last step sets
			// updated to true and draws the row 1, 2, 0.
			if( shown == score )
			{
				updated = true;						//全部示したらアップデートを帰す
			}
			
			// Places above the hundred-thousands are not drawn. For shown 1234560,
			// (1234560/100000)%10 is 2, so the row starts at 2 and reads 234560.
			if( shown >= 100000 )	//十万
			{
				int i = (shown/100000) % 10;
				
				clone = GetClone(i);		//0~9の番号を渡して、返してもらった数字を表示用に保存しておく
				Rigidbody temporary = (Rigidbody)Instantiate (clone, this.transform.position, transform.rotation);	//生成
				
				this.transform.position  +=  new Vector3( 5.5f, 0.0f, 0.0f );	//0〜9で計算しておいて、スコアの位置の場所の+1だけ動かす
			}
			
			if( shown >= 10000 )	//万
			{
				int i = (shown/10000) % 10;
				
				clone = GetClone(i);		//0~9の番号を渡して、返してもらった数字を表示用に保存しておく
				Rigidbody temporary = (Rigidbody)Instantiate (clone, this.transform.position, transform.rotation);	//生成
				
				this.transform.position  +=  new Vector3( 5.5f, 0.0f, 0.0f );	//0〜9で計算しておいて、スコアの位置の場所の+1だけ動かす
			}
			
			if( shown >= 1000 )		//千
			{
				int i = (shown/1000) % 10;
				
				clone = GetClone(i);							//0~9の番号を渡して、返してもらった数字を表示用に保存しておく
				Rigidbody temporary = (Rigidbody)Instantiate (clone, this.transform.position, transform.rotation);	//生成
				
				this.transform.position  +=  new Vector3( 5.5f, 0.0f, 0.0f );
			}
			if( shown >= 100 )		//百
			{
				int i = (shown/100) % 10;
				
				clone = GetClone(i);		//0~9の番号を渡して、返してもらった数字を表示用に保存しておく
				Rigidbody temporary = (Rigidbody)Instantiate (clone, this.transform.position, transform.rotation);	//生成
				
				this.transform.position  +=  new Vector3( 5.5f, 0.0f, 0.0f );
			}
			if( shown >= 10 )		//十
			{
				int i = (shown/10) % 10;
				
				clone = GetClone(i);		//0~9の番号を渡して、返してもらった数字を表示用に保存しておく
				Rigidbody temporary = (Rigidbody)Instantiate (clone, this.transform.position, transform.rotation);	//生成
				
				this.transform.position  +=  new Vector3( 5.5f, 0.0f, 0.0f );
			}
			if( shown >= 0 )		//一
			{
				// The ones digit is drawn last and is not followed by a shift.
				int i = shown%10;
				
				clone = GetClone(i);		//0~9の番号を渡して、返してもらった数字を表示用に保存しておく
				Rigidbody temporary = (Rigidbody)Instantiate (clone, this.transform.position, transform.rotation);	//生成
			}
		}
	//———————————————
	}
	//*************************************
	//sを見て、返すClone(ポリゴン)を替える
	private Rigidbody GetClone( int show )
	{
		
		if( show == 0 )	{clone = Zero;}
		if( show == 1 )	{clone = One;}
		if( show == 2 )	{clone = Two;}
		if( show == 3 )	{clone = Three;}
		if( show == 4 )	{clone = Four;}
		if( show == 5 )	{clone = Five;}
		if( show == 6 )	{clone = Six;}
		if( show == 7 )	{clone = Seven;}
		if( show == 8 )	{clone = Eight;}
		if( show == 9 )	{clone = Nine;}
		
		// clone is a field used as scratch space, so a value outside 0 to 9 returns the previous
		// prefab. The digits passed in this class all come from a % 10.
		return clone;
	}
	//*************************************
}
