/*
 * Chooses a material once at Start from Define.GAME_MODE. Mode 3 makes only the object named
 * "Green_botan" green and every other object red. Mode 0 gives green, mode 2 gives yellow, and any
 * other mode gives red.
 */
using UnityEngine;

public class Button : MonoBehaviour {
	public Material buttonRed;
	public Material buttonYellow;
	public Material buttonGreen;
	
	void Start () {
		if (Define.GAME_MODE == 3) {
			if (gameObject.name == "Green_botan"){
				renderer.material = buttonGreen;
			} else {
				renderer.material = buttonRed;
			}
		} else if (Define.GAME_MODE == 0) {
			renderer.material = buttonGreen;
		} else if (Define.GAME_MODE == 2) {
			renderer.material = buttonYellow;
		} else {
			renderer.material = buttonRed;
		}
	}
	void Update () {	}
}
