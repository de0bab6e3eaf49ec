// Stand-in for the Tapjoy SDK: the calls the scripts make only print.
using StandIn;

public static class TapjoyPlugin
{
	public static void EnableLogging(bool enable) { Host.Print("Tapjoy: EnableLogging " + enable); }
	public static void RequestTapjoyConnect(string appId, string secretKey) { Host.Print("Tapjoy: RequestTapjoyConnect " + appId); }
}

// The Tapjoy event that ITapjoyEvent's handlers receive; the scripts call none of its members.
public class TapjoyEvent { }
