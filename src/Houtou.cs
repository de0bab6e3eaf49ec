/*
 * Swings this turret's yaw back and forth once rot_strt is set. First rot_time counts down in
 * physics steps; then rot_flg turns on and the angle moves 1.475 degrees a step between about ±75
 * degrees. The angle is written to localEulerAngles on every step, even before the sweep starts.
 */
using UnityEngine;

public class Houtou : MonoBehaviour {
	
	private Rigidbody 	rigidbody;			// Rigidbody型のインスタンスを宣言
	private MeshRenderer mesh;				// Mesh型のインスタンスを宣言
	
	public Game_Over game_over;
	
	/// <summary>
	/// Only y is used, and it holds a plain angle in degrees rather than a quaternion component.
	/// </summary>
	public Quaternion	rot_houtou;
	public Vector3		pos_houtou;
	public bool			rot_pos;
	public bool 		rot_flg;	//回転中
	public bool			rot_strt;	//回転スタート
	public int			rot_time;	//回転待ち時間
	
	
	//*************************************
	void Start () 
	{
		rigidbody = gameObject.GetComponent<Rigidbody>();
		
		rot_time   = 0;
		rot_strt   = false;
		rot_pos    = true;
		rot_flg    = false;
	}
	//************************************
	
	//***********************************
	void FixedUpdate () 
	{
		
		if( game_over.Over )
		{
			rot_flg = false;
		}
		
		if( rot_strt )
		{
			
			if( rot_flg )
			{
				
				if( rot_pos ){   rot_houtou.y += 1.475f; }
				if( !rot_pos ){ rot_houtou.y -= 1.475f; }
				
				if( rot_houtou.y >= 75.0f  ){ rot_pos = false; }
				if( rot_houtou.y <= -75.0f ){ rot_pos = true;  }
			}
			else
			{
				rot_time--;
				
				if( rot_time <= 0 )
				{
					rot_flg  = true;
				}
			}
		}
		
		pos_houtou = rigidbody.position;
		this.rigidbody.transform.localEulerAngles  =  new Vector3(0.0f,rot_houtou.y,0.0f);
	}
	//**********************************
	
	public float GetRot()
	{
		return rot_houtou.y;
	}
	
}
