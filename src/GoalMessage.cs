/*
 * After StartMessage, slides the message left by 2 units every physics step without limit, then
 * triggers the result.
 */
using UnityEngine;

public class GoalMessage : MonoBehaviour {

	public Fade fade;

	Vector3 Position;
	int Life;
	public Result result;
	bool StartFlg;
	bool result_flg;

	// Use this for initialization
	void Start () {
		Position = gameObject.transform.position;
		Life = 0;
	}

	void FixedUpdate () {
		if(StartFlg){
			// After 150 steps the result starts once.
			if(Life<150){		
				Life++;
			}else if(!result_flg){
				result.StartResult();
				result_flg = true;
			}
			Position.x  -=2;
			gameObject.transform.position = Position; 
		}
	}

	public void StartMessage(){
		// Only the first call takes effect and records the starting position.
		if(!StartFlg){
			StartFlg = true;
			Position = gameObject.transform.position;
		}
	}
}
