using System;
using StandIn;
using UnityEngine;
using Xunit;

public class RulesTests
{
	[Fact]
	public void NewRankingInsertsInPlaceKeepsFiveAndPutsTiesBelow()
	{
		Play.Start(null);
		foreach (int score in new[] { 50, 90, 70, 80, 60 }) Ranking.NewRanking(score);
		Ranking.NewRanking(75);
		Ranking.NewRanking(80);
		Ranking.NewRanking(10);
		string[] scores = Array.ConvertAll(new[] { 1, 2, 3, 4, 5 }, i => PlayerPrefs.GetString("RankingScore" + i));
		Assert.Equal(new[] { "90", "80", "80", "75", "70" }, scores);
		Assert.Equal(DateTime.Now.ToString("yyyy/MM/dd"), PlayerPrefs.GetString("RankingDate3"));
	}

	[Fact]
	public void SoundManagerPlaysOnlyWhileSoundIsOn()
	{
		Play.Start(null);
		var sound = new GameObject("SoundManager", typeof(AudioSource), typeof(SoundManager)).GetComponent<SoundManager>();
		sound.clips = Array.ConvertAll(new[] { "a", "b", "c", "d", "e", "f", "push", "h", "i", "bgm" }, n => new AudioClip(n));
		sound.PlayOneShot(SoundManager.SE_PUSH);
		sound.PlayRoop(SoundManager.BGM_TANK);
		PlayerPrefs.SetInt("SoundSettings", Define.SOUND_OFF);
		sound.PlayOneShot(SoundManager.SE_PUSH);
		Assert.Equal(new[] { "sound push", "sound play bgm (loop)" }, Host.Log.FindAll(l => l.StartsWith("sound")));
	}

	[Fact]
	public void BezierRunsFromStartToEndAlongHandlesOffsetFromTheEnds()
	{
		var curve = new Bezier(new Vector3(0, 0, 0), new Vector3(0, 10, 0), new Vector3(0, 10, 0), new Vector3(10, 0, 0));
		Assert.Equal(new Vector3(0, 0, 0), curve.GetPointAtTime(0));
		Assert.Equal(new Vector3(10, 0, 0), curve.GetPointAtTime(1));
		Assert.Equal(new Vector3(5, 7.5f, 0), curve.GetPointAtTime(0.5f));
	}

	[Fact]
	public void ResultRanksAndTotalsTheTankScoreWithTheOtherParts()
	{
		Play.Start(null);
		var result = new GameObject("Result", typeof(Result)).GetComponent<Result>();
		result.numbers = new GameObject("Numbers", typeof(Numbers)).GetComponent<Numbers>();
		result.score = new GameObject("Score", typeof(Score)).GetComponent<Score>();
		result.activity = UnityPlayer.currentActivity;
		result.numbers.score = 1200;
		result.score.star = 2;
		result.StartResult();
		result.SendMessage("ClickSkipScore");
		Assert.Equal(1300, result.total_float);
		Assert.Equal("1300", PlayerPrefs.GetString("RankingScore1"));
		Assert.Equal("1", PlayerPrefs.GetString("PlayCount"));
		Assert.Equal(1, PlayerPrefs.GetInt("FirstPlay"));
	}
}
