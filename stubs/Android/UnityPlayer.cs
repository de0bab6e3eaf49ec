// Stand-in for the Android side of the app: com.unity3d.player.UnityPlayer, whose currentActivity
// is the app's own Java activity (UnityPlayerActivity here).
using UnityEngine;

namespace StandIn
{
	public static class UnityPlayer
	{
		public static AndroidJavaObject currentActivity;

		internal static void Reset()
		{
			currentActivity = new AndroidJavaObject(new UnityPlayerActivity(), typeof(UnityPlayerActivity));
		}
	}
}
