// Stand-in for the app's Java activity, the methods the scripts call through
// AndroidJavaObject.Call: the web view, sending a score to and reading the world ranking from the
// ranking server (RankingServer), sharing and the exchanger. Calls that return nothing are printed
// by AndroidJavaObject.
namespace StandIn
{
	public class UnityPlayerActivity
	{
		bool sendScoreFlg;
		string rankingData;

		public void webViewVisible(object activity, bool visible) { }
		public void CallExchanger() { }
		public void CallSocialIntent() { }
		public void CallSocialIntentScore(int score) { }

		public void CallSendScore(int kind, string name, int score)
		{
			RankingServer.Send(kind, name, score);
			sendScoreFlg = true;
		}
		public bool GetSendScoreFlg() { return sendScoreFlg; }

		// The server answers at once, so no request ever waits and the access flag stays down.
		public void CallStartRanking(int kind)
		{
			rankingData = RankingServer.Ranking(kind);
		}
		public bool GetAccessFlg() { return false; }
		public string GetRankingData() { return rankingData; }
	}
}
