/*
 * Plays the game-over banner. Once flg is raised, it follows Pos, disables shooting and widens
 * from half to full size at 0.005 per physics step, about 100 steps. At full size it sits 500
 * units off Pos on each axis and sets Over. Guarded by AdFlg so this happens once, it then shows
 * the icon ad and starts the result screen.
 */
using UnityEngine;

public class Game_Over : MonoBehaviour {
	public Bullet bullet;
	public Result result;
	public bool flg;
	public bool Over;
	public bool sound;
	public Rigidbody Pos;

	float scale;

    // SeManager
    public SoundManager sound_manager;

    public bool AdFlg;

	// Use this for initialization
	void Start () {
		flg = false;
		scale = 0.5f;
		sound = false;
	}

	// Update is called once per frame
	void FixedUpdate () {
		if (flg) {
			transform.position = Pos.position;
			scale += 0.005f;
			bullet.Shootable = false;
		}

		transform.localScale = new Vector3 (1.0f * scale, 1.0f, 1.0f * scale);
		
		if (scale >= 1.0f)
		{
			scale = 1.0f;
			transform.position += new Vector3(500.0f, 500.0f, 500.0f);
			Over = true;

            if (AdFlg != true)
            {
                DirectTapPluginAndroid.Icon icon = new DirectTapPluginAndroid.Icon();
                icon
                    .SetIconSize(50)
                    .SetIconOrientation("'horizontal'")
                    .SetIconPosition("'bottom-right'")
                    .SetIconNumber(2)
                    .Show();
                AdFlg = true;
				result.StartResult();
            }
		}
	}
}
