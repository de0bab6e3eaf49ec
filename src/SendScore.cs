/*
 * Score-submission dialog. StartSendScore shows it with Result's final total, and OnGUI draws an
 * eight-character name field while the object is active. The send button passes the name and total
 * to the Android activity's CallSendScore. After a send, Update polls the activity each frame and
 * hides SendBt once GetSendScoreFlg returns true. The typed name is saved to PlayerPrefs as
 * SaveName and loaded again in Start.
 */
using UnityEngine;

public class SendScore : MonoBehaviour {
	
	public TextMesh total_score_text;
	public TextMesh send_text;
	public TextMesh cancel_text;
	
	private AndroidJavaClass unityPlayer;
	private AndroidJavaObject activity;
	
	public Result result;
	
	private GUISkin guiSkin;
	private Texture2D userIdTexture;
	private string	inputNameStr;
	private Rect inputFormRect;
	
	private string language;
	private float BaseWindowX = 1136;
	private float BaseWindowY = 640;
	
	bool click_send_flg;
	public GameObject	SendBt;
	
	public SoundManager	sound_manager;		//efectsound
	
	//**************************************
	private void OnGUI()
	{
		float InitialWindowWidth;
		float InitialWindowHeight;
		
		InitialWindowWidth  = 1136;
		InitialWindowHeight = 640;
		
		GUI.skin = guiSkin;
		GUIStyle inputNameTextFieldStyle = GUI.skin.GetStyle("textField");
		
		// GUI coordinates are laid out for a 1136 by 640 screen and scaled to the real one, so the
		// field keeps its place on any resolution. Width and height scale separately, so other
		// aspect ratios stretch it.
		GUI.matrix = Matrix4x4.TRS(Vector3.zero, Quaternion.identity, 
							new Vector3(Screen.width/InitialWindowWidth, Screen.height/InitialWindowHeight, 1));
		GUI.skin.settings.cursorColor = Color.black;
		inputNameTextFieldStyle.normal.background = inputNameTextFieldStyle.focused.background = inputNameTextFieldStyle.active.background = inputNameTextFieldStyle.hover.background = userIdTexture;
		inputNameStr = GUI.TextField(inputFormRect, inputNameStr,8);
	}
	//***********************************
	private void LoadResources()
	{
		guiSkin           = Resources.Load("GUI Skin/NameGUISkin") as GUISkin;
		userIdTexture     = Resources.Load("Texture/text_box") as Texture2D;
		// Centers the field in the 1136 by 640 layout at the texture's size; a 400 by 80 texture
		// gives x 368 and y 280.
		inputFormRect     = new Rect(BaseWindowX/2-userIdTexture.width/2, BaseWindowY/2-userIdTexture.height/2, userIdTexture.width, userIdTexture.height);
		inputNameStr      = PlayerPrefs.GetString( "SaveName", "");
	}
	
	//**********************************
	void Start () 
	{
		total_score_text.renderer.material.color = new Color(0.0f, 0.0f, 0.0f, 1.0f);
		send_text.renderer.material.color        = new Color(0.0f, 0.0f, 0.0f, 1.0f);
		cancel_text.renderer.material.color      = new Color(0.0f, 0.0f, 0.0f, 1.0f);
		unityPlayer = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
		activity    = unityPlayer.GetStatic<AndroidJavaObject>("currentActivity");
		
		LoadResources();
		
		// OnGUI and Update run only after StartSendScore activates the object again.
		gameObject.SetActive(false);
		
		language = Application.systemLanguage.ToString();
	}
	//**********************************
	
	//**********************************
	void Update () 
	{
		if( click_send_flg )
		{
			if( SendBt.activeSelf )
			{
				if( activity.Call<bool>("GetSendScoreFlg") )
				{
					SendBt.SetActive(false);
				}
			}
		}
	}
	//**********************************
	
	//---
	public void StartSendScore()
	{
		gameObject.SetActive(true);
		sound_manager.PlayOneShot(SoundManager.SE_PUSH);
		
		if( language == "Japanese" )
		{
			total_score_text.text = ((int)result.total_float).ToString()+"点";
		}
		else
		{
			total_score_text.text = ((int)result.total_float).ToString()+"pt";
		}
	}
	//---
	private void ClickSendScoreSendBt()
	{
		sound_manager.PlayOneShot(SoundManager.SE_PUSH);
		
		if( inputNameStr == string.Empty )
		{
			if( language == "Japanese" )
			{
				activity.Call("CallSendScore",224,"　名無し",(int)result.total_float);
			}
			else
			{
				activity.Call("CallSendScore",224,"　Nameless",(int)result.total_float);
			}
		}
		else
		{
			// Every name, the default ones included, is sent with a full-width space in front.
			activity.Call("CallSendScore",224,"　"+inputNameStr,(int)result.total_float);
		}
		
		// The name is saved even when empty, so the field stays empty next time and the default
		// name is used again.
		PlayerPrefs.SetString( "SaveName", inputNameStr );
		click_send_flg = true;
	}
	
	private void ClickSendScoreCancelBt()
	{
		sound_manager.PlayOneShot(SoundManager.SE_PUSH);
		gameObject.SetActive(false);
	}
}
