/*
 * Minutes:seconds timer drawn as four digit objects, each given one of ten digit materials. While
 * start is true it adds Time.deltaTime, which is the fixed timestep inside FixedUpdate, unless
 * game_over.Over is set. At 60 seconds it rolls over into minutes.
 */
using UnityEngine;

// 時計 class
public class time : MonoBehaviour {
	public Game_Over game_over;
	public float seconds;
	public int minutes;
	
	public int number;
	public Material Number;
	public Material Zero;
	public Material One;
	public Material Two;
	public Material Three;
	public Material Four;
	public Material Five;
	public Material Six;
	public Material Seven;
	public Material Eight;
	public Material Nine;
	public GameObject num00;
	public GameObject num01;
	public GameObject num02;
	public GameObject num03;
	
	public bool start;
	
	// タイマー初期化
	void Start () {
		seconds = 0.0F;
		minutes = 0;
	}
	
	// 時間の流れ
	void FixedUpdate () {
		if(start == true) {
			if(game_over.Over == false) {
				seconds += Time.deltaTime;
			}
			
			// Any fraction past 60 is dropped when seconds resets to 0.
			if (seconds >= 60) {
		 		minutes ++;
				seconds = 0;
			}
			
			// Digits left to right are minute tens, minute ones, second tens and second ones.
			// Example: 12 minutes 7.9 seconds gives 1, 2, 0, 7. The %10 makes 100 minutes show as
			// 00.
			number = (minutes/10)%10;
			GetNumber(number);
			num00.renderer.material = Number;
			
			number = (minutes)%10;
			GetNumber(number);
			num01.renderer.material = Number;
			
			number = (int)seconds/10%10;
			GetNumber(number);
			num02.renderer.material = Number;
			
			number = (int)seconds%10;
			GetNumber(number);
			num03.renderer.material = Number;
		}
	}
	//数字取得
	Material GetNumber(int number){
		if(number == 0){
			Number = Zero;
		}
		if(number == 1){
			Number = One;
		}
		if(number == 2){
			Number = Two;
		}
		if(number == 3){
			Number = Three;
		}
		if(number == 4){
			Number = Four;
		}
		if(number == 5){
			Number = Five;
		}
		if(number == 6){
			Number = Six;
		}
		if(number == 7){
			Number = Seven;
		}
		if(number == 8){
			Number = Eight;
		}
		if(number == 9){
			Number = Nine;
		}
		return Number;
	}
}
