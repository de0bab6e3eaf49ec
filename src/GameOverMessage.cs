/*
 * After StartMessage, plays the game-over sound a single time and slides the message left by 3
 * units per physics step until x reaches -1000. The result starts after 130 steps.
 */
using UnityEngine;

public class GameOverMessage : MonoBehaviour {
	Vector3 Position; 
	int Life;
	bool StartFlg;
	public Result result;
	bool result_flg;
	private bool sound_flg;
	public SoundManager sound_manager;

	public TextMesh text_mesh; 

	// Use this for initialization
	void Start () {
		Position = gameObject.transform.position;
		Life = 0;
		text_mesh.renderer.material.color = new Color(1f,0.3f,0.3f);
	}
	
	// Update is called once per frame
	void FixedUpdate () {
		if(StartFlg){
			if(!sound_flg){
				sound_flg = true;
				sound_manager.PlayOneShot(SoundManager.SE_GAMEOVER);
			}
			if(Life < 130){
				Life++;
			}else if(!result_flg){
				result.StartResult();
				result_flg = true;
			}
			if(Position.x > -1000){
				Position.x  -= 3;
			}
			gameObject.transform.position = Position; 
		}
	}
	public void StartMessage(){
		// Repeated calls are ignored, so the start position is captured only the first time.
		if(!StartFlg){
			StartFlg = true;
			Position = gameObject.transform.position;
		}
	}
}
