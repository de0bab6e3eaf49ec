/*
 * Demonstrates an Android ad plugin. Awake attaches logging handlers to the plugin's static events
 * and OnDisable removes them. Start, only on an Android device and not in the editor, starts the
 * SDK and shows an icon and a banner. OnGUI draws a centered column of buttons that show, toggle,
 * move, dismiss or refresh each ad type, and a fetched ad can be tapped once. The back key opens
 * the finish screen without waiting.
 */
using UnityEngine;
using System.Collections.Generic;

public class Sample : MonoBehaviour
{
	// Properly leave applcationCode blank, and replace with proper code when releasing
	// before release, however surely test
	string applicationCode = "YOUR_UNITY_APPLICATION_CODE";
	/// <summary>
	/// Passed to the starter in Start.
	/// </summary>
	bool testMode = true;
	/// <summary>
	/// Each visibility flag holds the value sent on the next toggle press; all start false, so the
	/// first press sends false and then flips.
	/// </summary>
	bool iconVisible = false;
	bool bannerVisible = false;
	bool largeBannerVisible = false;
	bool landscapeBannerVisible = false;
	/// <summary>
	/// Set by DirectTapOnReceiveAds and cleared when a new fetch is requested or the ad is tapped;
	/// OnGUI draws a tap button only while it is non-null.
	/// </summary>
	DirectTapPluginAndroid.DirectTapAd directTapAd = null;
	
	// Refer to android.content.pm.ActivityInfo#screenOrientation
	int orientation = 2;
	
	// Control Icon position or banners position
	bool iconPosition = true;
	/// <summary>
	/// Like iconPosition, each position flag picks the next target: true sends the first of its two
	/// positions, then the flag flips so presses alternate.
	/// </summary>
	bool bannerPosition = true;
	bool largeBannerPosition = true;
	bool landscapeBannerPosition = true;

	void Start()
	{
		// Check it is on Android device
		if (Application.platform == RuntimePlatform.Android && !Application.isEditor)
		{
			// Attaches this thread to the Java VM before the plugin's calls reach Android code
			// through JNI.
			AndroidJNI.AttachCurrentThread();
			
			writeLog("Start Direct-Tap SDK");
			// Position strings carry single quotes inside the text, as in every other position
			// call here.
			new DirectTapPluginAndroid.Starter(applicationCode)
				.SetIconSize(100)
				.SetIconPosition("'top-left'")
				.SetFullScreenOrientation(orientation)
				.SetTestMode(testMode)
				.Start();
	
			writeLog("Show Icon");
			new DirectTapPluginAndroid.Icon()
				.SetRefreshTimeInterval(10000)
				.SetIconSize(75)
				.Show();
			
			writeLog("Show Large Banner");
			new DirectTapPluginAndroid.Banner()
				.SetRefreshTimeInterval(10000)
				.Show();
		}
	}

	/// <summary>
	/// Awake runs before Start, so the handlers are in place before the SDK is started.
	/// </summary>
	void Awake()
	{
		writeLog("Awake");
		
		DirectTapPluginAndroid.onStartWaiting += DirectTapOnStartWaiting;
		DirectTapPluginAndroid.onShow += DirectTapOnShow;
		DirectTapPluginAndroid.onShowNotPossible += DirectTapOnShowNotPossible;
		DirectTapPluginAndroid.onDismiss += DirectTapOnDismiss;
		
		// Quit the application if there is no ads
		DirectTapPluginAndroid.isQuitOnShowNotPossible = HandleDirectTapOnShowNotPossible;
		
		// Get Ads 
		DirectTapPluginAndroid.onReceiveAds += DirectTapOnReceiveAds;
		DirectTapPluginAndroid.onFailedToReceiveAds += DirectTapOnFailedToReceiveAds;
	}
	
	/// <summary>
	/// The plugin events are static, so handlers left attached would keep this component referenced
	/// after it is disabled.
	/// </summary>
	void OnDisable()
	{
		writeLog("OnDisable");
		DirectTapPluginAndroid.onStartWaiting -= DirectTapOnStartWaiting;
		DirectTapPluginAndroid.onShow -= DirectTapOnShow;
		DirectTapPluginAndroid.onShowNotPossible -= DirectTapOnShowNotPossible;
		DirectTapPluginAndroid.onDismiss -= DirectTapOnDismiss;
		
		DirectTapPluginAndroid.onReceiveAds -= DirectTapOnReceiveAds;
		DirectTapPluginAndroid.onFailedToReceiveAds -= DirectTapOnFailedToReceiveAds;
	}
	
	public void DirectTapOnStartWaiting()
	{
		writeLog("Start waiting");
	}
	
	public void DirectTapOnShow()
	{
		writeLog("Shown");
	}
	
	/// <summary>
	/// Maps the cause code to a label for the log; codes other than 0 to 3 log an empty reason.
	/// </summary>
	public void DirectTapOnShowNotPossible(int cause)
	{
		string causeStr = string.Empty;
		switch(cause) 
	    {
			case 0 :
				causeStr = "No applications";
				break;
			case 1 :
				causeStr = "GUI error";
				break;
			case 2 :
				causeStr = "All applications installed";
				break;
			case 3 :
				causeStr = "Not yet fully loaded";
				break;
	    }
		writeLog("Can't be shown because : " + causeStr);
	}
	
	/// <summary>
	/// Assigned to isQuitOnShowNotPossible in Awake; it quits the application whatever the cause
	/// and returns false.
	/// </summary>
	public bool HandleDirectTapOnShowNotPossible(int cause)
	{
		Application.Quit();
		return false;
	}
	
	/// <summary>
	/// Cause codes 0 to 5 each map to a label, listed out of order; any other code logs an empty
	/// reason.
	/// </summary>
	public void DirectTapOnDismiss(int cause)
	{
		string causeStr = string.Empty;
		switch(cause) 
	    {
			case 0 :
				causeStr = "back button";
				break;
			case 1 :
				causeStr = "close button";
				break;
			case 2:
				causeStr = "finish button";
				break;
			case 5:
				causeStr = "download";
				break;
			case 4:
				causeStr = "open url";
				break;
			case 3:
				causeStr = "outside";
				break;
		}
		writeLog("Dismissed with " + causeStr);
	}
	
	/// <summary>
	/// Keeps only the first ad, so the list must hold at least one entry; OnGUI then shows a button
	/// for it.
	/// </summary>
	public void DirectTapOnReceiveAds(List<DirectTapPluginAndroid.DirectTapAd> listAds)
	{
		directTapAd = listAds[0];
	}
	
	/// <summary>
	/// Only codes 0 and 2 have labels; others log an empty reason.
	/// </summary>
	public void DirectTapOnFailedToReceiveAds(int cause)
	{
		string causeStr = string.Empty;
		switch(cause) 
	    {
			case 0 :
				causeStr = "no application";
				break;
			case 2 :
				causeStr = "applications all installed";
				break;
	    }
		writeLog("onFailedToReceiveAds because " + causeStr);
	}
	
	/// <summary>
	/// Prefixes every message with the same tag, making plugin lines easy to pick out in the device
	/// log.
	/// </summary>
	private void writeLog(string log)
	{
		Debug.Log("DIRECTTAP_UNITY " + log);
	}
	
	/// <summary>
	/// OnGUI can run several times per frame, and each call rebuilds the style and every button
	/// rectangle, moving currentY down 60 after each row.
	/// </summary>
	void OnGUI ()
	{
		GUIStyle Headerstyle = new GUIStyle();
		Headerstyle.alignment = TextAnchor.MiddleCenter;
		Headerstyle.normal.textColor = Color.white;
		Headerstyle.wordWrap = true;
		
		
		float buttonMarginY = 60;
		float buttonWidth = 300;
		float buttonHeight = 40;
		float currentY = 50;
		// Example: on a 720-wide screen buttonX is 360 - 150 = 210, centering the 300-wide column.
		float buttonX = Screen.width / 2 - buttonWidth / 2;
		
		// Title 
		GUI.Label(new Rect(buttonX, currentY, buttonWidth, buttonHeight), "DirectTap Unity Sample App", Headerstyle);
		currentY += buttonMarginY;
		
		// Show FullScreen
		if (GUI.Button(new Rect(buttonX, currentY, buttonWidth, buttonHeight), "Show FullScreen"))
		{
			writeLog("Show FullScreen overlay");
			// This button and the No Wait one differ only in the SetNoWait argument; both ask for
			// listener callbacks.
			new DirectTapPluginAndroid.FullScreen()
				.SetUseListener(true)
				.SetNoWait(false)
				.Show();
		}
		currentY += buttonMarginY;

		// Show FullScreen No Wait
		if (GUI.Button(new Rect(buttonX, currentY, buttonWidth, buttonHeight), "Show FullScreen No Wait"))
		{
			writeLog("Show FullScreen overlay No Wait");
			new DirectTapPluginAndroid.FullScreen()
				.SetUseListener(true)
				.SetNoWait (true)
				.Show();
		}
		currentY += buttonMarginY;
		
		// Show FinishScreen
		if (GUI.Button(new Rect(buttonX, currentY, buttonWidth, buttonHeight), "Show FinishScreen"))
		{
			writeLog("Show FinishScreen overlay");
			new DirectTapPluginAndroid.FinishScreen()
				.SetUseListener(true)
				.SetNoWait (false)
				.Show();
		}
		currentY += buttonMarginY;

		// Show FinishScreen No Wait
		if (GUI.Button(new Rect(buttonX, currentY, buttonWidth, buttonHeight), "Show FinishScreen No Wait"))
		{
			writeLog("Show FinishScreen overlay No Wait");
			new DirectTapPluginAndroid.FinishScreen()
				.SetUseListener(true)
				.SetNoWait (true)
				.Show();
		}
		// The icon rows that follow sit 20 left of center. Later groups alternate right, left and
		// right, and Get AdsIcon is back on the left.
		currentY += buttonMarginY;
		
		// Show Icon
		if (GUI.Button(new Rect(buttonX - 20, currentY, buttonWidth, buttonHeight), "Show Icon"))
		{
			writeLog("Show Icon");
			
			new DirectTapPluginAndroid.Icon()
			.Show();
		}
		currentY += buttonMarginY;
		
		// Toggle Make Icon visible
		if (GUI.Button(new Rect(buttonX - 20, currentY, buttonWidth, buttonHeight), "Make Icon visible on/off"))
		{
			// The log shows the value about to be sent, before it flips.
			writeLog("Make Icon visible " + iconVisible);
			
			DirectTapPluginAndroid.Icon.MakeVisible(iconVisible);
			iconVisible = !iconVisible;
		}
		currentY += buttonMarginY;

		// Change Icon position
		if (GUI.Button(new Rect(buttonX - 20, currentY, buttonWidth, buttonHeight), "Change Icon position"))
		{
			writeLog("Change Icon position " + iconPosition);
			
			// With iconPosition starting true, the first press sends top-right and the next
			// top-left.
			DirectTapPluginAndroid.Icon.ChangePosition(iconPosition ? "'top-right'" : "'top-left'");
			iconPosition = !iconPosition;
		}
		currentY += buttonMarginY;

		// Dismiss Icon
		if (GUI.Button(new Rect(buttonX - 20, currentY, buttonWidth, buttonHeight), "Dismiss Icon"))
		{
			writeLog("Dismiss Icon");
			
			DirectTapPluginAndroid.Icon.Dismiss();
		}
		currentY += buttonMarginY;
		
		// Refresh Icon
		if (GUI.Button(new Rect(buttonX - 20, currentY, buttonWidth, buttonHeight), "Refresh Icon"))
		{
			writeLog("Refresh Icon");
			
			DirectTapPluginAndroid.Icon.Refresh();
		}
		currentY += buttonMarginY;

		// Show Banner
		if (GUI.Button(new Rect(buttonX + 20, currentY, buttonWidth, buttonHeight), "Show Banner"))
		{
			writeLog("Show Banner");
			
			new DirectTapPluginAndroid.Banner()
				.SetBannerPosition("'top'")
				.Show();
		}
		currentY += buttonMarginY;
		
		// Toggle Make Banner visible
		if (GUI.Button(new Rect(buttonX + 20, currentY, buttonWidth, buttonHeight), "Make Banner visible on/off"))
		{
			writeLog("Make Banner visible");
			
			DirectTapPluginAndroid.Banner.MakeVisible(bannerVisible);
			bannerVisible = !bannerVisible;
		}
		currentY += buttonMarginY;

		// Change Banner position
		if (GUI.Button(new Rect(buttonX + 20, currentY, buttonWidth, buttonHeight), "Change Banner position"))
		{
			writeLog("Change Banner position " + bannerPosition);
			
			// Banner positions alternate the same way, starting with top.
			DirectTapPluginAndroid.Banner.ChangePosition(bannerPosition ? "'top'" : "'bottom'");
			bannerPosition = !bannerPosition;
		}
		currentY += buttonMarginY;

		// Dismiss Banner
		if (GUI.Button(new Rect(buttonX + 20, currentY, buttonWidth, buttonHeight), "Dismiss Banner"))
		{
			writeLog("Dismiss Banner");
			
			DirectTapPluginAndroid.Banner.Dismiss();
		}
		currentY += buttonMarginY;
		
		// Refresh Banner
		if (GUI.Button(new Rect(buttonX + 20, currentY, buttonWidth, buttonHeight), "Refresh Banner"))
		{
			writeLog("Refresh Banner");
			
			DirectTapPluginAndroid.Banner.Refresh();
		}
		currentY += buttonMarginY;

		// Show LargeBanner
		if (GUI.Button(new Rect(buttonX - 20, currentY, buttonWidth, buttonHeight), "Show LargeBanner"))
		{
			writeLog("Show LargeBanner");
			
			// The position can be "'top'" or "'bottom'" 
			new DirectTapPluginAndroid.LargeBanner()
				.SetBannerPosition("'top'")
				.Show();
		}
		currentY += buttonMarginY;
		
		// Toggle Make LargeBanner visible
		if (GUI.Button(new Rect(buttonX - 20, currentY, buttonWidth, buttonHeight), "Make LargeBanner visible on/off"))
		{
			writeLog("Make LargeBanner visible");
			
			DirectTapPluginAndroid.LargeBanner.MakeVisible(largeBannerVisible);
			largeBannerVisible = !largeBannerVisible;
		}
		currentY += buttonMarginY;

		// Change LargeBanner position
		if (GUI.Button(new Rect(buttonX - 20, currentY, buttonWidth, buttonHeight), "Change LargeBanner position"))
		{
			writeLog("Change LargeBanner position " + largeBannerPosition);
			
			DirectTapPluginAndroid.LargeBanner.ChangePosition(largeBannerPosition ? "'top'" : "'bottom'");
			largeBannerPosition = !largeBannerPosition;
		}
		currentY += buttonMarginY;

		// Dismiss LargeBanner
		if (GUI.Button(new Rect(buttonX - 20, currentY, buttonWidth, buttonHeight), "Dismiss LargeBanner"))
		{
			writeLog("Dismiss LargeBanner");
			
			DirectTapPluginAndroid.LargeBanner.Dismiss();
		}
		currentY += buttonMarginY;
		
		// Refresh LargeBanner
		if (GUI.Button(new Rect(buttonX - 20, currentY, buttonWidth, buttonHeight), "Refresh LargeBanner"))
		{
			writeLog("Refresh LargeBanner");
			
			DirectTapPluginAndroid.LargeBanner.Refresh();
		}
		currentY += buttonMarginY;

		// Show LandscapeBanner
		if (GUI.Button(new Rect(buttonX + 20, currentY, buttonWidth, buttonHeight), "Show LandscapeBanner"))
		{
			writeLog("Show LandscapeBanner");
			
			new DirectTapPluginAndroid.LandscapeBanner()
				.SetBannerPosition("'top'")
				.Show();
		}
		currentY += buttonMarginY;
		
		// Make LandscapeBanner visible
		if (GUI.Button(new Rect(buttonX + 20, currentY, buttonWidth, buttonHeight), "Make LandscapeBanner visible on/off"))
		{
			writeLog("Make LandscapeBanner visible");
			
			DirectTapPluginAndroid.LandscapeBanner.MakeVisible(landscapeBannerVisible);
			landscapeBannerVisible = !landscapeBannerVisible;
		}
		currentY += buttonMarginY;

		// Change LandscapeBanner position
		if (GUI.Button(new Rect(buttonX + 20, currentY, buttonWidth, buttonHeight), "Change LandscapeBanner position"))
		{
			writeLog("Change LandscapeBanner position " + landscapeBannerPosition);
			
			DirectTapPluginAndroid.LandscapeBanner.ChangePosition(landscapeBannerPosition ? "'top'" : "'bottom'");
			landscapeBannerPosition = !landscapeBannerPosition;
		}
		currentY += buttonMarginY;

		// Dismiss LandscapeBanner
		if (GUI.Button(new Rect(buttonX + 20, currentY, buttonWidth, buttonHeight), "Dismiss LandscapeBanner"))
		{
			writeLog("Dismiss LandscapeBanner");
			
			DirectTapPluginAndroid.LandscapeBanner.Dismiss();
		}
		currentY += buttonMarginY;
		
		// Refresh LandscapeBanner
		if (GUI.Button(new Rect(buttonX + 20, currentY, buttonWidth, buttonHeight), "Refresh LandscapeBanner"))
		{
			writeLog("Refresh LandscapeBanner");
			
			DirectTapPluginAndroid.LandscapeBanner.Refresh();
		}
		currentY += buttonMarginY;
		
		// Get AdsIcon
		if (GUI.Button(new Rect(buttonX - 20, currentY, buttonWidth, buttonHeight), "Get AdsIcon"))
		{
			writeLog("Get AdsIcon");
			
			// Clearing the ad hides the tap button until the fetch reports back through
			// DirectTapOnReceiveAds.
			directTapAd = null;
			new DirectTapPluginAndroid.AdsIcon()
					.Get();
		}
		
		// The tap row is laid out only while an ad is held, adding one row below Get AdsIcon.
		if (directTapAd != null)
		{
			currentY += buttonMarginY;
			
			// Click Ad
			if (GUI.Button(new Rect(buttonX - 20, currentY, buttonWidth, buttonHeight), "Tap " + directTapAd.Name))
			{
				writeLog("Click on " + directTapAd.Name);
				
				directTapAd.Tap();
				// Clearing after the tap lets each fetched ad be tapped only once.
				directTapAd = null;
			}
		}
	}
	
	void Update()
	{
		//quits application when pressing Back Button on Android device
		if(Input.GetKeyUp (KeyCode.Escape)){
			// On Android the back key arrives as Escape; instead of quitting here, the finish
			// screen is shown without waiting, with listener callbacks on.
			writeLog("Show FinishScreen overlay No Wait when back is pressed");
			
			// Show FinishScreen No Wait
			new DirectTapPluginAndroid.FinishScreen()
					.SetUseListener(true)
					.SetNoWait(true)
					.Show();
		}		
	}
}
