/*
 * When GAME_MODE is 4, picks a white sprite by this object's name; other names and modes keep
 * their sprite.
 */
using UnityEngine;


public class WhiteMode : MonoBehaviour
{
	public tk2dSprite sprite;
	
	// Use this for initialization
	void Start ()
	{
		if(Define.GAME_MODE == 4){
			// The match is on the exact GameObject name, so a renamed or cloned object, e.g.
			// "Block (1)", keeps its sprite.
			switch(gameObject.name){
				case "Block":
					sprite.spriteId=sprite.GetSpriteIdByName("chalk_base_white");
					break;
				case "BlockCut":
					sprite.spriteId=sprite.GetSpriteIdByName("cannon_white");
					break;
				case "Gear":
					sprite.spriteId=sprite.GetSpriteIdByName("chalk_base_white");
					break;
				case "Frame":
					sprite.spriteId=sprite.GetSpriteIdByName("chalk_base_white");
					break;
				case "Slope":
					sprite.spriteId=sprite.GetSpriteIdByName("slope_white");
					break;
				case "Slope2":
					sprite.spriteId=sprite.GetSpriteIdByName("slope2_white");
					break;
				case "Slope3":
					sprite.spriteId=sprite.GetSpriteIdByName("slope3_white");
					break;
			}
		}
	}
}
