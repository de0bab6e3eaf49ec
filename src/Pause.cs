/*
 * Pause panel. StartPause(true) shows the panel, freezes time with timeScale 0 and asks the
 * Android activity to show its web view. StartPause(false) undoes all three and dismisses the
 * DirectTapPluginAndroid icon. The retry and title handlers set timeScale back to 1 before fading
 * out, and the title handler also stores StartTitle as 0.
 */
using UnityEngine;

public class Pause : MonoBehaviour {
	
	public Fade fade;
	public bool PauseFlg;
	public SoundManager	sound_manager;		//efectsound
	
	private AndroidJavaClass unityPlayer;
	public AndroidJavaObject activity;
	
	//*************************************
	void Start () 
	{
		Time.timeScale=1;
		
		// Start still runs to its end after this, so the activity is fetched even though the panel
		// starts hidden.
		gameObject.SetActive(false);
		PauseFlg = false;
		
		unityPlayer = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
		activity    = unityPlayer.GetStatic<AndroidJavaObject>("currentActivity");
	}
	//************************************
	
	//***********************************
	void Update () 
	{
		
	
	}
	//**********************************
	
	public void StartPause(bool flg)
	{
		if( flg )
		{
			gameObject.SetActive(true);
			PauseFlg = true;
			// Unity does not call FixedUpdate at timeScale 0, so physics-step logic everywhere
			// halts while the game is paused.
			Time.timeScale = 0;
			VisibleWebView();
		}
		else
		{
			gameObject.SetActive(false);
			PauseFlg = false;
			Time.timeScale = 1;
			InvisibleWebView();
			
			DirectTapPluginAndroid.Icon.Dismiss();
		}
	}
	
	private void ClickRetryBt()
	{
		PauseFlg 			= false;
		Time.timeScale=1;
		fade.StartFade("GameScene");
		InvisibleWebView();
		DirectTapPluginAndroid.Icon.Dismiss();
	}
	
	private void ClickTitleBt()
	{
		PauseFlg 			= false;
		Time.timeScale=1;
		fade.StartFade("Title");
		
		PlayerPrefs.SetInt( "StartTitle", 0 );
		InvisibleWebView();
		DirectTapPluginAndroid.Icon.Dismiss();
	}
	
	private void ClickRestartBt()
	{
		StartPause(false);
		InvisibleWebView();
		DirectTapPluginAndroid.Icon.Dismiss();
	}
	
	//----------
	private void VisibleWebView()
	{
		// The web view is shown only with a network connection but hidden unconditionally.
		if( Application.internetReachability != NetworkReachability.NotReachable )
		{
			activity.Call("webViewVisible", activity, true);
		}
	}
	private void InvisibleWebView()
	{
		activity.Call("webViewVisible", activity, false);
	}
}
