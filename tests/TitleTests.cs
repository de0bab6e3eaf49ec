/*
 * Drive the Title scene through the Play and Host harness: ads, texts in English and Japanese, the
 * sliding screens, local and world rankings, help pages, and the sound, whiteboard and start
 * buttons. Where a test needs saved data, it starts with Play.Start(null), sets PlayerPrefs or
 * calls Ranking.NewRanking, and only then loads Title with Play.Load, so the scene reads that data
 * as it opens.
 */
using System;
using System.Linq;
using StandIn;
using UnityEngine;
using Xunit;

public class TitleTests
{
	[Fact]
	public void OpensWithBannerTipSoundPlayCountAndBestScoreInBothLanguages()
	{
		Play.Start();
		Assert.True(ADGUnitySDK.shown);
		Assert.Equal("CENTER TOP", ADGUnitySDK.place);
		Assert.Contains("Tapjoy: RequestTapjoyConnect YOUR_TAPJOY_APP_ID", Host.Log);
		Assert.Contains(Host.Log, l => l.StartsWith("DirectTap: Icon.Show"));
		string[] screen = Play.Do("show");
		Assert.Contains(screen, l => l.StartsWith("Tips1 ") && l.Contains("Tips\""));
		Assert.Equal(6, screen.Count(l => l.StartsWith("Tips")));
		Assert.Contains("SoundText -40.0 28.0 \"Sound setting now:\"", screen);
		Assert.Contains("SoundOnOff -24.0 28.0 \"On\"", screen);
		Assert.Contains(screen, l => l.StartsWith("PlayCountText") && l.EndsWith("\"0\""));
		// With no ranking saved, there is no best score text at all.
		Assert.DoesNotContain(screen, l => l.StartsWith("BestScoreText"));
		Assert.Contains("Logo 0.0 18.0 logo_en", screen);

		Play.Start(null, "Japanese");
		// The saved first ranking becomes the best score and PlayCount becomes the play count,
		// both with Japanese units.
		PlayerPrefs.SetString("RankingScore1", "1234");
		PlayerPrefs.SetString("PlayCount", "3");
		Play.Load("Title");
		screen = Play.Do("step 60", "show");
		Assert.Contains(screen, l => l.StartsWith("Tips1 ") && l.Contains("Tips その"));
		Assert.Contains("SoundText -40.0 28.0 \"現在のサウンド設定：\"", screen);
		Assert.Contains("SoundOnOff -24.0 28.0 \"オン\"", screen);
		Assert.Contains(screen, l => l.StartsWith("PlayCountText") && l.EndsWith("\"3回\""));
		Assert.Contains("BestScoreText 44.0 28.0 \"1234点\"", screen);
		Assert.Contains("Logo 0.0 18.0 logo_ja", screen);
		Play.NoErrors();

		// An AdManager set in the inspector to start with the banner hidden keeps it hidden.
		Play.Start(null);
		// Runner is loaded through Host and the flag is changed before the first step, so the
		// AdManager starts with it: the banner stays hidden, yet its place is still set.
		Host.Load("Runner");
		Host.Find("AdManager").GetComponent<AdManager>().m_BannerSetting.START_BANNER_VIEWFLG = false;
		Host.Step(1);
		Assert.False(ADGUnitySDK.shown);
		Assert.Equal("CENTER TOP", ADGUnitySDK.place);
	}

	[Fact]
	public void SlidesBetweenScreensAndEscapeGoesBackOrToTheExchanger()
	{
		Play.Start();
		Play.Do("tap TitleBase ClickGoRankingScene", "step 8");
		// Screens slides to -113.6 for the ranking, to 113.6 for help and back to 0 for the title.
		Assert.Equal(-113.6f, Host.Find("Screens").transform.position.x, 3);
		Assert.True(Play.Live("RankData1"));
		Assert.False(Play.Live("HelpPage"));
		Play.Do("key Escape", "step 8");
		Assert.Equal(0, Host.Find("Screens").transform.position.x, 3);
		Assert.False(Play.Live("RankData1"));
		Play.Do("tap TitleBase ClickGoHelpScene", "step 8");
		Assert.Equal(113.6f, Host.Find("Screens").transform.position.x, 3);
		Assert.True(Play.Live("HelpPage"));
		Play.Do("tap TitleBase ClickGoTitleScene", "step 8");
		// Escape from the ranking only slid back; Escape on the title itself calls the exchanger.
		Assert.DoesNotContain("activity.CallExchanger()", Host.Log);
		Assert.Contains("activity.CallExchanger()", Play.Do("key Escape", "step 1"));
		Play.NoErrors();
	}

	[Fact]
	public void LocalRankingShowsSavedScoresAndPlaceholders()
	{
		Play.Start(null);
		Ranking.NewRanking(900);
		Play.Load("Title");
		Play.Do("tap TitleBase ClickGoRankingScene", "step 8");
		string today = DateTime.Now.ToString("yyyy/MM/dd");
		Assert.Equal(new[] { "1st", today, "900pt" }, new[] { Play.Text("Rank1Num"), Play.Text("Rank1Date"), Play.Text("Rank1Score") });
		// An empty ranking row shows a dash line and 0pt.
		Assert.Equal(new[] { "5th", "ーーーーーーー", "0pt" }, new[] { Play.Text("Rank5Num"), Play.Text("Rank5Date"), Play.Text("Rank5Score") });

		Play.Start(null, "Japanese");
		Ranking.NewRanking(900);
		Play.Load("Title");
		Play.Do("tap TitleBase ClickGoRankingScene", "step 1");
		Assert.Equal(new[] { "1位", "900点" }, new[] { Play.Text("Rank1Num"), Play.Text("Rank1Score") });
	}

	[Fact]
	public void WorldRankingAsksTheActivityAndFillsBestFirst()
	{
		Play.Start();
		Assert.Contains("activity.CallStartRanking(224)", Play.Do("tap TitleBase ClickGoWorldRankingScene", "step 16"));
		Assert.Equal("-", Play.Text("WorldRank1Num"));
		// The scores are sent unordered and come back best first, and the comma after Ed is not
		// shown.
		foreach (var (name, score) in new[] { ("　Bob", 500), ("　Ann", 700), ("　Cy", 600), ("　Di", 100), ("　Ed,", 50) })
			UnityPlayer.currentActivity.Call("CallSendScore", 224, name, score);
		Play.Load("Title");
		Play.Do("tap TitleBase ClickGoWorldRankingScene", "step 16");
		string[] rows = Enumerable.Range(1, 5).Select(i => Play.Text("WorldRank" + i + "Num") + " " + Play.Text("WorldRank" + i + "Name") + " " + Play.Text("WorldRank" + i + "Score")).ToArray();
		Assert.Equal(new[] { "1st 　Ann 700pt", "2nd 　Cy 600pt", "3rd 　Bob 500pt", "4th 　Di 100pt", "5th 　Ed 50pt" }, rows);
		// Only five scores were sent, so the sixth row keeps its dash.
		Assert.Equal("-", Play.Text("WorldRank6Num"));
		Play.NoErrors();
	}

	[Fact]
	public void HelpPagesWrapAndThePageScrolls()
	{
		Play.Start();
		Play.Do("tap TitleBase ClickGoHelpScene", "step 8", "tap HelpScene ClickNextPage");
		Assert.True(Play.Live("HelpPage2"));
		Assert.False(Play.Live("HelpPage"));
		Play.Do("tap HelpScene ClickNextPage", "tap HelpScene ClickNextPage");
		Assert.True(Play.Live("HelpPage"));
		float y = Host.Find("HelpPage").transform.position.y;
		Play.Do("tap HelpPage SwitchPage");
		// SwitchPage moves the page up 62.15 and then back again, in turn.
		Assert.Equal(y + 62.15f, Host.Find("HelpPage").transform.position.y, 3);
		Play.Do("tap HelpPage SwitchPage");
		Assert.Equal(y, Host.Find("HelpPage").transform.position.y, 3);
		Play.NoErrors();
	}

	[Fact]
	public void SoundButtonSwitchesTheSettingTheMusicAndTheSoundManager()
	{
		Play.Start();
		string[] off = Play.Do("tap SoundBt ClickSoundBt");
		Assert.Equal("Off", Play.Text("SoundOnOff"));
		Assert.Equal(Define.SOUND_OFF, PlayerPrefs.GetInt("SoundSettings"));
		// Sound off logs only the music stopping, and the push sound then stays silent; sound on
		// restarts the title music and plays the push sound.
		Assert.Equal(new[] { "sound stop bgm_title" }, off);
		Play.Get<SoundManager>("SoundManager").PlayOneShot(SoundManager.SE_PUSH);
		Assert.DoesNotContain("sound se_push", Host.Log);
		string[] on = Play.Do("tap SoundBt ClickSoundBt");
		Assert.Equal("On", Play.Text("SoundOnOff"));
		Assert.Equal(Define.SOUND_ON, PlayerPrefs.GetInt("SoundSettings"));
		Assert.Equal(new[] { "sound play bgm_title (loop)", "sound se_push" }, on);
	}

	[Fact]
	public void WhiteboardButtonShowsOnceUnlockedAndSwitches()
	{
		Play.Start();
		// The whiteboard button stays hidden until WhiteModePop is 1, which a normal game over
		// sets.
		Assert.False(Play.Live("WhiteModeBt"));
		PlayerPrefs.SetInt("WhiteModePop", 1);
		Play.Load("Title");
		Assert.Equal("Whiteboard mode:", Play.Text("WhiteModeText"));
		Play.Do("tap WhiteModeBt ClickWhiteMode");
		Assert.True(Define.DEFINE_WHITE_MODE_FLG);
		Assert.Equal("On", Play.Text("WhiteModeOnOff"));
		Play.Do("tap WhiteModeBt ClickWhiteMode");
		Assert.False(Define.DEFINE_WHITE_MODE_FLG);
		Assert.Equal("Off", Play.Text("WhiteModeOnOff"));
	}

	[Fact]
	public void StartButtonsSetTheModeFadeAndLoadTheGameWhiteboardOnlyAfterANormalGame()
	{
		Play.Start();
		// Before FirstPlay is set, the whiteboard button sets the mode but stays on the title.
		Play.Do("tap TitleBase ClickGoGameSceneWhite", "step 20");
		Assert.Equal(Define.DEFINE_WHITE_MODE, Define.GAME_MODE);
		Assert.True(Play.Live("TitleBase"));
		Play.Do("tap TitleBase ClickGoGameSceneHrd", "step 5");
		Assert.Equal(Define.DEFINE_HARD_MODE, Define.GAME_MODE);
		// Five steps into the fade it is past 0.4 alpha and Loading shows at half alpha, and ten
		// steps more bring in the Tank scene.
		Assert.True(Play.Get<tk2dSprite>("Fade").color.a > 0.4f);
		Assert.Contains(Play.Do("show Loading"), l => l.StartsWith("LoadingText 0.0 0.0 \"Loading\" a=0.5"));
		Play.Do("step 10");
		Assert.False(Play.Live("TitleBase"));
		Assert.True(Play.Live("Tank"));

		Play.Start(null);
		PlayerPrefs.SetInt("FirstPlay", 1);
		Play.Load("Title");
		// Escape during the fade does not stop the whiteboard game from loading, and the tank then
		// uses the white sprite.
		Play.Do("tap TitleBase ClickGoGameSceneWhite", "key Escape", "step 15");
		Assert.Equal("cannon_white", Play.Sprite("Tank"));
		Play.NoErrors();
	}

	[Fact]
	public void ShareAndGameFeatReachTheActivity()
	{
		Play.Start();
		Assert.Equal(new[] { "activity.CallSocialIntent()" }, Play.Do("tap TitleBase ClickShare"));
		Assert.Equal(new[] { "GameFeat: show" }, Play.Do("tap TitleBase ClickGameFeat"));
	}
}
