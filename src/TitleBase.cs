/*
 * Title hub. The title, ranking, world ranking, help and achievement screens sit side by side
 * along x inside GameScene. SceneState indexes FadePosition for the target x, and FixedUpdate
 * slides GameScene toward it by 14.2 per step. Button handlers, reached by method name, set
 * SceneState, show or hide the banner and the DirectTap icons, or set Define.GAME_MODE and fade to
 * "GameScene". The back key is latched in Update and consumed in FixedUpdate. On the title screen
 * it calls the activity's "CallExchanger"; on any other screen it returns to the title.
 * PlayerPrefs "StartTitle" = 1 makes Start open on the ranking screen.
 */
using UnityEngine;

// TITLE class
public class TitleBase : MonoBehaviour {
	
	public const int SCENE_TITLE = 0;
	public const int SCENE_RANKING = 1;
	public const int SCENE_WORLD_RANKING = 2;
	public const int SCENE_HELP = 3;
	public const int SCENE_ACHIEVE = 4;
	/// <summary>
	/// Mirrors the int constants; SceneState itself stays an int and is compared against the
	/// constants.
	/// </summary>
	public enum E_STATE {
		TITLE = SCENE_TITLE,
		RANKING = SCENE_RANKING,
		WORLD_RANKING = SCENE_WORLD_RANKING,
		HELP = SCENE_HELP,
		ACHIEVE = SCENE_ACHIEVE,
	}
	
	public Fade fade;
	public GameObject GameScene;
	public GameObject TitleScene;
	public GameObject RankingScene;
	public int SceneState;	// 0:タイトル,1:ランキング,2:ワールドランキング,3:ヘルプ,4:実績
	
	AndroidJavaClass unityPlayer;
	/// <summary>
	/// Set in Start from UnityPlayer.currentActivity. WorldRanking also calls Java methods through
	/// it via title_base.activity.
	/// </summary>
	public AndroidJavaObject activity;
	
	Vector3 GameScenePosition = new Vector3(0,0,0);
	/// <summary>
	/// Indexed by SceneState. Adjacent screens are 113.6 apart, which is 8 steps of 14.2. Example:
	/// title to ranking moves x from 0 down to about -113.6 in 8 FixedUpdates; title to world
	/// ranking takes 16.
	/// </summary>
	float[] FadePosition = { 0f, -113.6f, -227.2f, 113.6f, 227.2f };
	
	public WorldRanking world_ranking;
	public SoundManager sound_manager;
	
	private bool load_flg;
	// Set in Update when back is released, so FixedUpdate handles each press once.
	private bool back_key;
	
	void Start () {
		if (Application.platform == RuntimePlatform.Android) {
			// Attaches the current thread to the JVM before the JNI calls that follow.
			AndroidJNI.AttachCurrentThread();
		}
		TapjoyPlugin.EnableLogging (true);
		if (Application.platform == RuntimePlatform.Android) {
			TapjoyPlugin.RequestTapjoyConnect ("YOUR_TAPJOY_APP_ID", "YOUR_TAPJOY_SECRET_KEY");
		}
		
		unityPlayer = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
		activity = unityPlayer.GetStatic<AndroidJavaObject>("currentActivity");
		
		//カメラ座標位置決め
		GameScenePosition = GameScene.transform.localPosition;
		// Opening on ranking sets x directly to FadePosition[1], so the screen appears there
		// without sliding.
		if(PlayerPrefs.GetInt("StartTitle",0) == 1) {
			SceneState = 1;
			GameScenePosition.x = FadePosition[SceneState];
		}
		
		// Banner goes at top center.
		AdManager.instance.SetBannerPos(AdManager.Pos_X.CENTER, AdManager.Pos_Y.TOP);
		//タイトル画面に復帰したら、felloリンクも復帰
		AdManager.instance.SetFelloState (true);
		
		// Dismisses any existing DirectTap icon before starting DirectTap and showing a fresh
		// vertical pair of 50-size icons on the left; ClickGoTitleScene repeats this icon setup.
		DirectTapPluginAndroid.Icon.Dismiss();
		new DirectTapPluginAndroid.Starter ("YOUR_DIRECTTAP_APP_ID")
			.SetTestMode (false)
				.Start ();
		new DirectTapPluginAndroid.Icon()
				.SetIconSize(50)
				.SetIconNumber(2)
				.SetIconOrientation("'vertical'")
				.SetIconPosition("'left'")
				.Show();
		DirectTapPluginAndroid.Icon.MakeVisible(true);
	}
	
	void Update () {
		// Escape is how Unity reports the Android back button.
		if (Input.GetKeyUp (KeyCode.Escape) == true) {
			back_key = true;
		}
	}
	
	//処理物理計算
	void FixedUpdate () {
		//タイトルへ戻る
		if (back_key == true && !load_flg) {
			// Cleared before acting so one press runs one branch. While load_flg is set (only
			// ClickGoGameSceneWhite sets it), presses stay latched and are not handled.
			back_key = false;
			if (SceneState == SCENE_TITLE) {
				PlayerPrefs.SetInt("StartTitle",0);
				activity.Call ("CallExchanger");
			}else {
				SceneState = 0;
				PlayerPrefs.SetInt("StartTitle",0);
			}
		}
		
		//x軸移動
		//目的の地は指定のFadePosition[SceneState]
		if (GameScenePosition.x < FadePosition[SceneState]-0.1f) {
			// Moves by a fixed step until x is within ±0.1 of the target. Inside that band neither
			// branch runs, so the screen stops there.
			GameScenePosition.x += 14.2f;
		} else if (GameScenePosition.x > FadePosition[SceneState]+0.1f) {
			GameScenePosition.x -= 14.2f;
		}
		
		//座標でGameSceneが移動する。
		GameScene.transform.localPosition = GameScenePosition;
	}
	
	//ゲーム画面へ行くボタンを押したら
	void ClickGoGameScene () {
		// ClickGoGameScene, ClickGoGameSceneHrd, ClickGoGameSceneEx and ClickGoGameSceneCoop each
		// hide the banner and the icons, fade to "GameScene" and set Define.GAME_MODE to 0, 1, 2
		// or 3. Only the order of these calls differs between them.
		AdManager.instance.ShowAdBanner(false);
		fade.StartFade("GameScene");
		DirectTapPluginAndroid.Icon.MakeVisible(false);
		Define.GAME_MODE = 0;
	}
	//ゲーム画面(歯応えモード)へ行くボタンを押したら
	void ClickGoGameSceneHrd () {
		fade.StartFade("GameScene");
		AdManager.instance.ShowAdBanner(false);
		DirectTapPluginAndroid.Icon.MakeVisible(false);
		Define.GAME_MODE = 1;		
	}
	//ゲーム画面(爽快モードモード)へ行くボタンを押したら
	void ClickGoGameSceneEx () {
		fade.StartFade("GameScene");
		DirectTapPluginAndroid.Icon.MakeVisible(false);
		Define.GAME_MODE = 2;
		AdManager.instance.ShowAdBanner(false);
	}
	
	void ClickGoGameSceneCoop () {
		fade.StartFade("GameScene");
		DirectTapPluginAndroid.Icon.MakeVisible(false);
		Define.GAME_MODE = 3;
		AdManager.instance.ShowAdBanner(false);

	}
	//ゲーム画面(白黒モード)へ行くボタンを押したら
	void ClickGoGameSceneWhite () {
		// The mode is set to 4 even when FirstPlay is 0, and in that case nothing else happens.
		// Otherwise the fade starts and load_flg blocks later back-key handling.
		Define.GAME_MODE = 4;
		if (PlayerPrefs.GetInt("FirstPlay",0) == 0) {
			
		}else{
			fade.StartFade("GameScene");
			load_flg = true;
			AdManager.instance.ShowAdBanner(false);
		}
	}
	
	//タイトル画面へ戻るボタンを押したら
	void ClickGoTitleScene () {
		// Rebuilds the same DirectTap icon column that Start shows.
		DirectTapPluginAndroid.Icon.Dismiss();
		new DirectTapPluginAndroid.Icon()
						.SetIconSize(50)
						.SetIconNumber(2)
						.SetIconOrientation("'vertical'")
						.SetIconPosition("'left'")
						.Show();
		AdManager.instance.ShowAdBanner(true);
		// Setting SceneState to 0 lets FixedUpdate slide back to the title position.
		SceneState = 0;
		PlayerPrefs.SetInt("StartTitle",0);
	}
	
	//実績画面へ行くボタンを押したら
	void ClickGoAchieveScene () {
		SceneState = 4;
		PlayerPrefs.SetInt("StartTitle",0);
	}
	
	//ヘルプ画面へ行くボタンを押したら
	void ClickGoHelpScene () {
		SceneState = 3;
		AdManager.instance.ShowAdBanner(false);
		PlayerPrefs.SetInt("StartTitle",0);
	}
	
	//ランキング画面へ行くボタンを押したら
	void ClickGoRankingScene () {
		SceneState = 1;
		AdManager.instance.ShowAdBanner(false);
		DirectTapPluginAndroid.Icon.MakeVisible(false);
	}
	//ワールドランキング画面へ行くボタンを押したら
	void ClickGoWorldRankingScene () {
		SceneState = 2;
		// Asks the Java side to start a ranking fetch, passing 224, only while WorldRanking has no
		// parsed entries. WorldRanking.Update then polls for the result.
		if (!world_ranking.SetRankingFlg) {
			activity.Call("CallStartRanking",224);
		}
	}
	
	void ClickShare () {
		activity.Call("CallSocialIntent");
	}
	
	void ClickGameFeat () {
		// Gets the current activity again and passes it to GameFeat's static show.
		AndroidJavaClass jc = new AndroidJavaClass("jp.basicinc.gamefeat.android.sdk.controller.GameFeatAppController");
		AndroidJavaClass jp = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
		AndroidJavaObject currentActivity = jp.GetStatic<AndroidJavaObject>("currentActivity");
		jc.CallStatic("show",currentActivity);
	}
}
