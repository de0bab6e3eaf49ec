// Stand-in for the world-ranking server behind the app's activity: it keeps the scores it was sent
// while the program runs and gives them back best first as "score name,score name,...".
using System.Collections.Generic;
using System.Linq;

namespace StandIn
{
	public static class RankingServer
	{
		static List<(int kind, string name, int score)> scores = new List<(int, string, int)>();

		internal static void Reset() { scores = new List<(int, string, int)>(); }

		public static void Send(int kind, string name, int score) { scores.Add((kind, name, score)); }

		// null when no score of that kind is held.
		public static string Ranking(int kind)
		{
			var list = scores.Where(s => s.kind == kind).OrderByDescending(s => s.score).Select(s => s.score + " " + s.name).ToList();
			return list.Count == 0 ? null : string.Join(",", list);
		}
	}
}
