// Stand-in for the GameFeat SDK's Java class
// jp.basicinc.gamefeat.android.sdk.controller.GameFeatAppController: show only prints.
namespace StandIn
{
	public static class GameFeatAppController
	{
		public static void show(object activity) { Host.Print("GameFeat: show"); }
	}
}
