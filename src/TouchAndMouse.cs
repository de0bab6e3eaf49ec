/*
 * Handles Escape as pause, resets the static game flags on load, and reloads GameScene to replay.
 * Opening the pause shows a row of ad icons and sets AdFlg, and the first Update after unpausing
 * dismisses them.
 */
using UnityEngine;


public class TouchAndMouse : MonoBehaviour
{
	// 定数定義
	private const float LINE_THICKNESS = 1.0f;  // 描画線の太さ
	private const int STATE_NONE = 0;           // タップしていない
	private const int STATE_TOUCH = 1;          // タップされた（指が離された）
	
	private const  float DEFAULTSPEED = 93.0f;
	public const  float DEFAULT_SPEED = 0.45f;
	public bool SCROLL_FLG;
	public float SCROLL_SPEED = 0.3f;
	public float speed_camera;
	public static float velocity_camera;
	
	public Fade fade;
	
	public static float camera_x;
	
	public static bool flg_space;//プレイヤー操作
	public static bool flg_start;//クリックするとスタート
	public static bool flg_cameralock=true;//カメラがプレイヤー追従
	
	private const  float LENGTH = 400.0f;
	
	public Camera camera;
	
	public Pause pause;
	public Result result;
	
	public AudioSource sound_audio;
	
	private bool AdFlg;
	
	
	// Use this for initialization
	void Start ()
	{
		DirectTapPluginAndroid.Icon.Dismiss();
		// Statics keep their values across scene loads, so a restart through ClickRestert depends
		// on this reset.
		camera_x=110.0f;
		velocity_camera=0.0f;
		flg_start=false;
		flg_space=false;
		flg_cameralock=true;
	}
	
	// Update is called once per frame
	void Update ()
	{
		// Escape is ignored while the result screen is active.
		if (Input.GetKeyDown (KeyCode.Escape) && !result.gameObject.activeSelf) {
			if(pause.PauseFlg) {
				pause.StartPause(false);
			}else{
				AdFlg=true;
				
				DirectTapPluginAndroid.Icon to_adlib = new DirectTapPluginAndroid.Icon ();
				to_adlib.SetIconSize(50)
					.SetIconOrientation("'horizontal'")
					.SetIconPosition("'top'")
					.SetIconNumber(4)
					.Show();
				
				pause.StartPause(true);
			}
		}
		
		if(pause.PauseFlg) {
			// While paused, Update returns early, so the icons stay until the pause ends.
			return ;
		}
		if(AdFlg){
			AdFlg=false;
			DirectTapPluginAndroid.Icon.Dismiss();
		}

	}
	// もう一度遊ぶボタン
	private void ClickRestert() {
		Application.LoadLevel ("GameScene");
	}
}
