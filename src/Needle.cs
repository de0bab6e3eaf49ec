using UnityEngine;

/// <summary>
/// Needle tagged objects kill the player in Player.OnCollisionEnter and OnCollisionStay. This
/// component adds no behaviour of its own.
/// </summary>
public class Needle : MonoBehaviour {
	public tk2dSprite Sprite;
	
	// Use this for initialization
	void Start () {
	if(Define.GAME_MODE==4){
		}
	}
	
	// Update is called once per frame
	void Update () {
	}
	void OnCollisionEnter(Collision collision) {
	}
}
