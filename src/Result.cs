/*
 * Result screen. StartResult totals the run from numbers.score, stars, big stars and distance,
 * bumps PlayCount, records the ranking and starts a count-up. FixedUpdate plays that count-up
 * through a state machine and rewrites the text meshes on each step. Every button first calls
 * FinishDispScore. Share and send pass total_float on, to the Android activity or to SendScore.
 * Retry, stage and title fade to another scene; stage and title also hide the ad banner.
 */
using UnityEngine;


public class Result : MonoBehaviour {
	
	private const int STATE_NONE      = 0;
	private const int STATE_CHALK     = 1;
	private const int STATE_DISTANCE  = 2;
	private const int STATE_STAR      = 3;
	private const int STATE_BIGSTAR   = 4;
	private const int STATE_TOTAL     = 5;
	private const int STATE_END       = 6;
	
	public LineGauge	line_gauge;
	public TouchAndMouse touch_and_mouse;
	public Score score;
	public Scoring scoring;
	public Numbers numbers;
	
	public TextMesh chalk_text;
	public TextMesh distance_text;
	public TextMesh star_text;
	public TextMesh star_num;
	public TextMesh bigstar_text;
	public TextMesh bigstar_num;
	public TextMesh total_text;
	
	private float distance_float;
	private float star_float;
	private float star_num_float;
	private float bigstar_float;
	private float bigstar_num_float;
	public  float total_float;
	
	private float disp_distance_float;
	private float disp_star_float;
	private float disp_star_num_float;
	private float disp_bigstar_float;
	private float disp_bigstar_num_float;
	public  float disp_total_float;
	
	private float disp_distance_plus;
	private float disp_star_plus;
	private float disp_star_num_plus;
	private float disp_bigstar_plus;
	private float disp_bigstar_num_plus;
	
	private float ResultTime;
	
	public Fade fade;
	private int	State;
	
	public SendScore send_score;
	
	private string	language;
	
	bool sound_flg;
	public SoundManager	sound_manager;		//efectsound
	
	public Player player;
	public GameObject	send_score_bt;
	
	private AndroidJavaClass unityPlayer;
	public AndroidJavaObject activity;
	
	//***************************************
	void Start () 
	{
		unityPlayer = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
		activity    = unityPlayer.GetStatic<AndroidJavaObject>("currentActivity");
		
		if( Define.GAME_MODE == 0 )
		{
			send_score_bt.SetActive(true);
		}
		else if( Define.GAME_MODE == 2 )
		{
			send_score_bt.SetActive(false);
		}
		else
		{
			send_score_bt.SetActive(true);
		}
		
		PlayerPrefs.SetInt( "StartTitle", 0 );
		
		// The panel starts hidden and State is 0 (STATE_NONE), so FixedUpdate does nothing until
		// StartResult activates the object.
		gameObject.SetActive(false);
		
		language = Application.systemLanguage.ToString();
	}
	//**********************************
	
	//**********************************
	void FixedUpdate () 
	{
		// The phases run in the order chalk, star, big star, distance, total. Each phase moves its
		// display by a fixed step per physics step and snaps to the exact value when it ends.
		switch(State)
		{
			case STATE_NONE:
				return;
			case STATE_CHALK:
				// The total display starts at 0 while total_float already holds numbers.score, so
				// the snap at the end of the star phase makes the total jump by that base score.
				disp_total_float = 0;
				State = STATE_STAR;
				break;
			case STATE_DISTANCE:
				if( disp_distance_float < distance_float )
				{
					disp_distance_float += disp_distance_plus;
					disp_total_float    += disp_distance_plus;
				}
				else
				{
					disp_distance_float = distance_float;
					// In the total, distance counts five points per km, while the count-up above
					// added only the raw distance. Here the running display is replaced by
					// total_float; for example, 10 km adds 50.
					total_float += distance_float*5;
					disp_total_float    = total_float;
					State = STATE_TOTAL;
				}
				break;
			case STATE_STAR:
				// The number of stars counts up first, then their points. With 0 stars both
				// comparisons fail at once, so the phase ends on its first step.
				if( disp_star_num_float < star_num_float )
				{
					disp_star_num_float += disp_star_num_plus;
				}
				else
				{
					disp_star_num_float = star_num_float;
					if( disp_star_float < star_float )
					{
						disp_star_float += disp_star_plus;
						disp_total_float    += disp_star_plus;
					}
					else
					{
						disp_star_float = star_float;
						total_float += star_float;
						disp_total_float    = total_float;
						State = STATE_BIGSTAR;
					}
				}
				break;
			case STATE_BIGSTAR:
				// Big stars use the same two-part count, but the count moves in 10 steps while the
				// points take 30. One big star is 3000 points, added 100 a step.
				if( disp_bigstar_num_float < bigstar_num_float )
				{
					disp_bigstar_num_float += disp_bigstar_num_plus;
				}
				else
				{
					disp_bigstar_num_float = bigstar_num_float;
					if( disp_bigstar_float < bigstar_float )
					{
						disp_bigstar_float += disp_bigstar_plus;
						disp_total_float    += disp_bigstar_plus;
					}
					else
					{
						disp_bigstar_float = bigstar_float;
						total_float += bigstar_float;
						disp_total_float    = total_float;
						State = STATE_DISTANCE;
					}
				}
				break;
			case STATE_TOTAL:
				if( sound_flg == false )
				{
					sound_flg = true;
				}
				break;
		}
		
		ResultTime += Time.deltaTime;
		
		distance_text.text        = ((int)disp_distance_float).ToString()+"km";
		
		// A Japanese system language gets 個 after counts and 点 after points; any other language
		// gets pt for both.
		if( language == "Japanese" )
		{
			star_num.text     = ((int)disp_star_num_float).ToString()+"個";
			star_text.text    = ((int)disp_star_float).ToString()+"点";
			bigstar_num.text  = ((int)disp_bigstar_num_float).ToString()+"個";
			bigstar_text.text = ((int)disp_bigstar_float).ToString()+"点";
			total_text.text   = ((int)disp_total_float).ToString()+"";
		}
		else
		{
			star_num.text     = ((int)disp_star_num_float).ToString()+"pt";
			star_text.text    = ((int)disp_star_float).ToString()+"pt";
			bigstar_num.text  = ((int)disp_bigstar_num_float).ToString()+"pt";
			bigstar_text.text = ((int)disp_bigstar_float).ToString()+"pt";
			total_text.text   = ((int)disp_total_float).ToString()+"";
		}
	}
	//*********************************
	
	//**********************************
	public void StartResult()
	{
		gameObject.SetActive(true);
		
		// Each star is worth 50 points and each big star 3000; numbers.score is the base.
		star_num_float    = score.star;
		star_float        = score.star*50;
		bigstar_num_float = score.bigstar;
		bigstar_float     = score.bigstar*3000;
		
		total_float       = numbers.score;
		
		// The runner's distance; the tank game has no player.
		if( player != null ) distance_float = player.Distance;
		
		// Each step is a thirtieth of its target, so a phase takes about 30 physics steps (0.6 s
		// at 50 steps a second). Float rounding can add one more step.
		disp_distance_plus    = distance_float/30;
		disp_star_plus        = star_float/30;
		disp_star_num_plus    = star_num_float/30;
		disp_bigstar_plus     = bigstar_float/30;
		disp_bigstar_num_plus = bigstar_num_float/10;
		
		// The whole score, numbers.score and the three parts, truncated to int. With the example
		// above and no numbers.score it is 3600.
		int stop_score = (int)(numbers.score + star_float + bigstar_float + distance_float*5);
		
		// PlayCount is kept as text, as PlayCount reads it.
		PlayerPrefs.SetString("PlayCount", (int.Parse(PlayerPrefs.GetString("PlayCount","0"))+1).ToString());
		
		// Mode 2 never ranks. Mode 0 also sets FirstPlay, and WhiteModePop above 10000.
		if( Define.GAME_MODE == 0 )
		{
			// The ranking gets the full total, distance bonus included, before any count-up is
			// shown.
			Ranking.NewRanking(stop_score);
			PlayerPrefs.SetInt("FirstPlay", 1 );
			
			if( stop_score > 10000 )
			{
				PlayerPrefs.SetInt("WhiteModePop", 1 );
			}
		}
		else
		{
			if( Define.GAME_MODE != 2 )
			{
				Ranking.NewRanking(stop_score);
			}
		}
		State                 = STATE_CHALK;
		
		VisibleWebView();
	}
	//***********************************
	
	//***********************************
	private bool FinishDispScore()
	{
		// Returns true only if every part had already reached its target. So the first click
		// during a count-up just completes it, and a second click performs the action.
		bool retflg = true;
		
		if( disp_distance_float < distance_float )
		{
			disp_distance_float     = distance_float;
			retflg = false;
		}
		
		if( disp_star_float < star_float )
		{
			disp_star_float     = star_float;
			disp_star_num_float = star_num_float;
			retflg = false;
		}
		
		if( disp_bigstar_float < bigstar_float )
		{
			disp_bigstar_float     = bigstar_float;
			disp_bigstar_num_float = bigstar_num_float;
			retflg = false;
		}
			
		// Recomputed from numbers.score and the displayed parts on every call, including after the
		// count-up has ended.
		total_float =   numbers.score + disp_distance_float*5 + disp_star_float + disp_bigstar_float;
		disp_total_float = total_float;
		// State moves to TOTAL, so a count-up that is cut short never goes back to its phase.
		State = STATE_TOTAL;
		return retflg;
	}
	//**********************************
	
	//--------------
	private void ClickRetryBt()
	{
		if( FinishDispScore() )
		{
			fade.StartFade("GameScene");
			InvisibleWebView();
			DirectTapPluginAndroid.Icon.Dismiss();
		}
	}
	
	private void ClickStageBt()
	{
		if( FinishDispScore() )
		{
			fade.StartFade("Title");
			
			// StartTitle is stored as 1 only here; the title button and Start store 0.
			PlayerPrefs.SetInt( "StartTitle", 1 );
			InvisibleWebView();
			AdManager.instance.ShowAdBanner(false);
			DirectTapPluginAndroid.Icon.Dismiss();
		}
	}
	
	private void ClickTitleBt()
	{
		if( FinishDispScore() )
		{
			fade.StartFade("Title");
			
			PlayerPrefs.SetInt( "StartTitle", 0 );
			InvisibleWebView();
			AdManager.instance.ShowAdBanner(false);
			DirectTapPluginAndroid.Icon.Dismiss();
		}
	}
	
	private void ClickSendScoreBt()
	{
		
		if( FinishDispScore() )
		{
			send_score.StartSendScore();
		}
	}
	
	private void ClickSkipScore()
	{
		FinishDispScore();
	}
	
	private void ClickShare()
	{
		if( FinishDispScore() )
		{
			activity.Call("CallSocialIntentScore", (int)total_float);
		}
	}
	
	//----
	private void VisibleWebView()
	{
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
