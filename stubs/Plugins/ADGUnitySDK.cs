// Stand-in for the ADG banner ad SDK: each call prints; the banner keeps its shown state and place.
// initADG puts the banner up, as AdManager expects.
using StandIn;

public static class ADGUnitySDK
{
	public static bool shown;
	public static string place = "";

	internal static void Reset()
	{
		shown = false;
		place = "";
	}

	public static void initADG() { shown = true; Host.Print("ADG: initADG"); }
	public static void showADG() { shown = true; Host.Print("ADG: showADG"); }
	public static void resumeADG() { Host.Print("ADG: resumeADG"); }
	public static void pauseADG() { Host.Print("ADG: pauseADG"); }
	public static void hideADG() { shown = false; Host.Print("ADG: hideADG"); }
	public static void changeLocationADG(string x, string y)
	{
		place = x + " " + y;
		Host.Print("ADG: changeLocationADG " + place);
	}
}
