// Stand-in for the DirectTap ad SDK. Each call prints. It has no ads to give: a full screen or
// finish screen that cannot show raises onShowNotPossible (a finish screen also asks
// isQuitOnShowNotPossible whether to quit), AdsIcon.Get raises onFailedToReceiveAds; the events
// go to the handlers the scripts register.
using System;
using System.Collections.Generic;
using StandIn;
using UnityEngine;

public static class DirectTapPluginAndroid
{
	const int NO_APPLICATIONS = 0;

	public static Action onStartWaiting, onShow;
	public static Action<int> onShowNotPossible, onDismiss, onFailedToReceiveAds;
	public static Action<List<DirectTapAd>> onReceiveAds;
	public static Func<int, bool> isQuitOnShowNotPossible;

	static void Print(string call) { Host.Print("DirectTap: " + call); }

	public class Builder<T> where T : Builder<T>
	{
		readonly List<string> options = new List<string>();
		protected T Set(string option, object value)
		{
			options.Add(option + " " + value);
			return (T)this;
		}
		protected void Print(string call) { DirectTapPluginAndroid.Print(call + (options.Count > 0 ? " (" + string.Join(", ", options) + ")" : "")); }
	}

	public class Starter : Builder<Starter>
	{
		public Starter(string applicationCode) { Set("code", applicationCode); }
		public Starter SetIconSize(int size) { return Set("IconSize", size); }
		public Starter SetIconPosition(string position) { return Set("IconPosition", position); }
		public Starter SetFullScreenOrientation(int orientation) { return Set("FullScreenOrientation", orientation); }
		public Starter SetTestMode(bool test) { return Set("TestMode", test); }
		public void Start() { Print("Start"); }
	}

	public class Icon : Builder<Icon>
	{
		public Icon SetIconSize(int size) { return Set("IconSize", size); }
		public Icon SetIconNumber(int number) { return Set("IconNumber", number); }
		public Icon SetIconOrientation(string orientation) { return Set("IconOrientation", orientation); }
		public Icon SetIconPosition(string position) { return Set("IconPosition", position); }
		public Icon SetRefreshTimeInterval(int interval) { return Set("RefreshTimeInterval", interval); }
		public void Show() { Print("Icon.Show"); }
		public static void Dismiss() { DirectTapPluginAndroid.Print("Icon.Dismiss"); }
		public static void MakeVisible(bool visible) { DirectTapPluginAndroid.Print("Icon.MakeVisible " + visible); }
		public static void ChangePosition(string position) { DirectTapPluginAndroid.Print("Icon.ChangePosition " + position); }
		public static void Refresh() { DirectTapPluginAndroid.Print("Icon.Refresh"); }
	}

	public class BannerOf<T> : Builder<T> where T : BannerOf<T>
	{
		public T SetRefreshTimeInterval(int interval) { return Set("RefreshTimeInterval", interval); }
		public T SetBannerPosition(string position) { return Set("BannerPosition", position); }
		public void Show() { Print(typeof(T).Name + ".Show"); }
		public static void MakeVisible(bool visible) { DirectTapPluginAndroid.Print(typeof(T).Name + ".MakeVisible " + visible); }
		public static void ChangePosition(string position) { DirectTapPluginAndroid.Print(typeof(T).Name + ".ChangePosition " + position); }
		public static void Dismiss() { DirectTapPluginAndroid.Print(typeof(T).Name + ".Dismiss"); }
		public static void Refresh() { DirectTapPluginAndroid.Print(typeof(T).Name + ".Refresh"); }
	}
	public class Banner : BannerOf<Banner> { }
	public class LargeBanner : BannerOf<LargeBanner> { }
	public class LandscapeBanner : BannerOf<LandscapeBanner> { }

	public class ScreenOf<T> : Builder<T> where T : ScreenOf<T>
	{
		bool noWait;
		public T SetUseListener(bool use) { return Set("UseListener", use); }
		public T SetNoWait(bool no) { noWait = no; return Set("NoWait", no); }

		// No ad to show: a screen that waits says so first.
		public void Show()
		{
			Print(typeof(T).Name + ".Show");
			if (!noWait) onStartWaiting?.Invoke();
			onShowNotPossible?.Invoke(NO_APPLICATIONS);
			if (this is FinishScreen && isQuitOnShowNotPossible != null && isQuitOnShowNotPossible(NO_APPLICATIONS)) Application.Quit();
		}
	}
	public class FullScreen : ScreenOf<FullScreen> { }
	public class FinishScreen : ScreenOf<FinishScreen> { }

	public class AdsIcon
	{
		public void Get()
		{
			Print("AdsIcon.Get");
			onFailedToReceiveAds?.Invoke(NO_APPLICATIONS);
		}
	}

	public class DirectTapAd
	{
		public string Name = "";
		public void Tap() { Print("DirectTapAd.Tap " + Name); }
	}
}
