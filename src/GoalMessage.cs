using UnityEngine;

public class GoalMessage : MonoBehaviour {

	public Fade fade;

	Vector3 Position;
	int Life;
	public Result result;
	bool StartFlg;

	// Use this for initialization
	void Start () {
		Position = gameObject.transform.position;
		Life = 0;
	}

	void FixedUpdate () {
		if(StartFlg){
			// After 150 steps StartResult is called on every fixed step, because no flag stops it.
			if(Life<150){		
				Life++;
			}else{
				result.StartResult();
			}
			// This scroll has no limit.
			Position.x  -=2;
			gameObject.transform.position = Position; 
		}
	}

	public void StartMessage(){
		if(!StartFlg){
			StartFlg = true;
			Position = gameObject.transform.position;
		}
	}
}
