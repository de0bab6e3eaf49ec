/*
 * Check two pieces of game logic with no scene loaded: the local top-five ranking saved in
 * PlayerPrefs and the Bezier curve.
 */
using System;
using UnityEngine;
using Xunit;

public class RulesTests
{
	[Fact]
	public void NewRankingInsertsInPlaceKeepsFiveAndPutsTiesBelow()
	{
		Play.Start(null);
		foreach (int score in new[] { 50, 90, 70, 80, 60 }) Ranking.NewRanking(score);
		// 75 goes between 80 and 70 and pushes 60 out, the second 80 joins the first, and 10 falls
		// below fifth place and is dropped.
		Ranking.NewRanking(75);
		Ranking.NewRanking(80);
		Ranking.NewRanking(10);
		string[] scores = Array.ConvertAll(new[] { 1, 2, 3, 4, 5 }, i => PlayerPrefs.GetString("RankingScore" + i));
		Assert.Equal(new[] { "90", "80", "80", "75", "70" }, scores);
		Assert.Equal(DateTime.Now.ToString("yyyy/MM/dd"), PlayerPrefs.GetString("RankingDate3"));
	}

	[Fact]
	public void BezierRunsFromStartToEndAlongHandlesOffsetFromTheEnds()
	{
		var curve = new Bezier(new Vector3(0, 0, 0), new Vector3(0, 10, 0), new Vector3(0, 10, 0), new Vector3(10, 0, 0));
		Assert.Equal(new Vector3(0, 0, 0), curve.GetPointAtTime(0));
		Assert.Equal(new Vector3(10, 0, 0), curve.GetPointAtTime(1));
		// The handles are offsets from their ends, giving control points (0,10) and (10,10), so at
		// t 0.5 the weights 1/8, 3/8, 3/8, 1/8 give x 5 and y 7.5.
		Assert.Equal(new Vector3(5, 7.5f, 0), curve.GetPointAtTime(0.5f));
	}
}
