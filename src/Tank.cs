using UnityEngine;

public class Tank : MonoBehaviour {
	public tk2dSprite Sprite;
	// Use this for initialization
	void Start () {
		// Mode 4 uses the white cannon sprite.
		if(Define.GAME_MODE==4){
			Sprite.spriteId=Sprite.GetSpriteIdByName("cannon_white");
		}		
	}
	
	// Update is called once per frame
	void Update () {
	}
}
