/*
 * Drive the tank game scene end to end through the Play and Host harness: each test starts from
 * Title, taps methods by name, steps frames and then checks logged lines, component fields,
 * material names, texts and PlayerPrefs. Game is the entry every test uses, and the other helpers
 * assume it has run. OnShellPath places an aircraft where the turret's next shell will pass,
 * StepUntil steps within a bound and then asserts, and GameOver forces the end through BatuSpwn
 * and waits for the Result screen. Calling Game again midway restarts with Play.Start on Title.
 */
using System;
using System.Linq;
using StandIn;
using UnityEngine;
using Xunit;

public class GameSceneTests
{
	// Starts a game from the Title button, past the fade; with countdown, past the countdown too.
	static void Game(string button = "ClickGoGameScene", bool countdown = true, string language = "English")
	{
		Play.Start("Title", language);
		Play.Do("tap TitleBase " + button, "step 12");
		Assert.True(Play.Live("Tank"));
		if (countdown) Play.Do("step 200");
	}

	// An aircraft from EnemyManager's prefab, standing dy above the turret's spawn point on the
	// path its next shell takes.
	static GameObject OnShellPath(string aircraft, string turret, float dy, bool right = false)
	{
		float rot = Play.Get<Houtou>(turret).GetRot();
		Vector3 spawn = Play.Get<Bulletspawn>(turret + "_spawn").GetPos();
		// The offset follows the shell velocity checked below: x over y is -tan(rot/100) times
		// 1.9, so at height dy the x offset is that ratio times dy, and at rot 0 the aircraft
		// stands straight above the spawn.
		var at = spawn + new Vector3(-Mathf.Sin(rot / 100) / Mathf.Cos(rot / 100) * 1.9f * dy, dy, 0);
		// The prefab is read by reflection from the public EnemyManager field named by aircraft,
		// and a name with no such field makes GetField return null so the call throws.
		var prefab = (Rigidbody)typeof(EnemyManager).GetField(aircraft).GetValue(Play.Get<EnemyManager>("EnemyManager"));
		var clone = (Rigidbody)UnityEngine.Object.Instantiate(prefab, at, Quaternion.identity);
		if (right) clone.gameObject.SendMessage("GoRight");
		return clone.gameObject;
	}

	static void StepUntil(Func<bool> done, int frames, string command = "step")
	{
		// done is checked before each step, so nothing is stepped when it already holds, and after
		// at most frames steps the last check asserts.
		for (int i = 0; i < frames && !done(); i++) Play.Do(command);
		Assert.True(done());
	}

	static void GameOver()
	{
		// Tapping OneDown with 0 ends the game without waiting for aircraft to escape (Game_Over
		// is set 10 steps later in a test below), and the Result then gets up to 200 steps.
		Play.Do("tap BatuSpwn OneDown 0");
		StepUntil(() => Play.Live("Result"), 200);
	}

	[Fact]
	public void CountsDownPlaysTheMusicThenStartsTurretsShellsAndClock()
	{
		Game(countdown: false);
		Assert.Contains("sound play bgm_tank (loop)", Host.Log);
		string counted = "";
		// A digit is added only when it differs from the last one recorded, since each number
		// stays up for many steps, and the loop stops once StartNum is gone, so 3210 means each
		// number showed in order.
		for (int i = 0; i < 200 && Play.Live("StartNum"); i++)
		{
			Play.Do("step");
			if (Play.Live("StartNum") && !counted.EndsWith(Play.Text("StartNum"))) counted += Play.Text("StartNum");
		}
		Assert.Equal("3210", counted);
		Assert.True(Play.Get<Houtou>("Houtou").rot_strt);
		Assert.True(Play.Get<Bullet>("Bullet").Shootable);
		Play.Do("step 150");
		// The clock tiles are read through their material names, and 150 steps after the countdown
		// they read 0002.
		Assert.Equal(new[] { "0", "0", "0", "2" }, new[] { "num00", "num01", "num02", "num03" }.Select(n => Play.Get<Renderer>("Time." + n).sharedMaterial.name));
		Play.NoErrors();
	}

	[Fact]
	public void ShellFiresFromTheSpawnAlongTheTurretOnlyWhenReady()
	{
		Game(countdown: false);
		// A shot during the countdown is refused, so no shot sound is logged.
		Assert.DoesNotContain("sound se_tank_shot", Play.Do("tap Bullet ShootL", "step"));
		Play.Do("step 200");
		float rot = Play.Get<Houtou>("Houtou").GetRot();
		Assert.Equal(new[] { "sound se_tank_shot", "particles ShotSmoke play" }, Play.Do("tap Bullet ShootR"));
		Vector3 velocity = Play.Get<Rigidbody>("Bullet").velocity;
		// The shell leaves at speed 85 along the angle rot/100, with the horizontal part stretched
		// by 1.9, so at rot 0 the velocity is (0, 85).
		Assert.Equal(-Mathf.Sin(rot / 100) * 85 * 1.9f, velocity.x, 2);
		Assert.Equal(Mathf.Cos(rot / 100) * 85, velocity.y, 2);
		Assert.Equal(Play.Get<Bulletspawn>("Houtou_spawn").GetPos(), Play.Get<Rigidbody>("Bullet").position);
		// Reload timing: taps 0 and 30 steps after the shot are refused, yet one 40 steps after it
		// fires, so the turret is ready again somewhere in between.
		Assert.DoesNotContain("sound se_tank_shot", Play.Do("tap Bullet ShootL", "step 30", "tap Bullet ShootL"));
		Assert.Contains("sound se_tank_shot", Play.Do("step 10", "tap Bullet ShootL"));
		GameOver();
		Assert.DoesNotContain("sound se_tank_shot", Play.Do("step 40", "tap Bullet ShootL"));
		Play.NoErrors();
	}

	[Fact]
	public void AircraftSpawnOnTheTimerAndTheSpecialManagerSendsThemTheOtherWay()
	{
		Game("ClickGoGameSceneEx");
		Play.Do("step 250");
		string[] before = Play.Do("show (Clone)");
		Play.Do("step 25");
		string[] after = Play.Do("show (Clone)");
		Assert.Equal(before.Length, after.Length);
		// A show line is a name followed by x, y and z, as in the Digit line further down, so X
		// reads the second word with invariant culture.
		float X(string line) => float.Parse(line.Split(' ')[1], System.Globalization.CultureInfo.InvariantCulture);
		// The lists are paired by position, which holds only while the same clones appear in the
		// same order, hence the length check; moves over 3 units both ways show aircraft going
		// both directions.
		var moves = before.Zip(after, (b, a) => X(a) - X(b)).ToArray();
		Assert.Contains(moves, m => m < -3);
		Assert.Contains(moves, m => m > 3);
		Assert.Equal(140, Play.Get<EnemyManager>("EnemyManager").spawn_timer);
		Play.NoErrors();
	}

	[Fact]
	public void OneShellDownsAircraftInACombo()
	{
		Game();
		string[] kinds = { "jet_blue", "jet_blue", "jet_stels", "jet_blue" };
		// Aircraft stand 10, 20, 30 and 40 above the spawn on the one shell path, so a single shot
		// can meet all four in turn.
		GameObject[] jets = kinds.Select((kind, i) => OnShellPath(kind, "Houtou", 10 * (i + 1))).ToArray();
		Play.Do("tap Bullet ShootL");
		// The wait is on the total of 1000 after all four hits, and then all four combo labels
		// must be live at once.
		StepUntil(() => Play.Get<Numbers>("Numbers").score == 1000, 60);
		Assert.True(Play.Live("hit(Clone)") && Play.Live("nice(Clone)") && Play.Live("great(Clone)") && Play.Live("excellent(Clone)"));
		Assert.Equal(4, Host.Log.Count(l => l == "sound se_tank_hit"));
		// The null-conditional falls through to the Jet_stels component when the jet has no
		// Jet_blue.
		Assert.All(jets, j => Assert.True(j.GetComponent<Jet_blue>()?.dead ?? j.GetComponent<Jet_stels>().dead));
		Play.Do("step 60");
		Assert.True(jets[0].transform.localScale.x < 1.71f * 0.5f);
		Assert.True(jets[0].transform.position.y < -80);
		StepUntil(() => jets.All(j => j == null), 300);
		Assert.False(Play.Live("hit(Clone)"));

		Play.Do("step 40");
		// A heri_closs that is hit ends the game: Game_Over's flag must be set within 20 steps.
		OnShellPath("heri_closs", "Houtou", 15);
		Play.Do("tap Bullet ShootL");
		StepUntil(() => Play.Get<Game_Over>("Game_Over").flg, 20);
		Assert.Contains("sound voice", Host.Log);
		Play.NoErrors();
	}

	[Fact]
	public void AnAircraftThatGetsAwayCostsALifeAndTheThirdEndsTheGame()
	{
		Game();
		BatuSpwn lives = Play.Get<BatuSpwn>("BatuSpwn");
		// No aircraft is shot, so lives fall only through escapes, and the run goes on until the
		// third empties the display and opens the Result.
		StepUntil(() => lives.shown == 2, 2000);
		Assert.Contains("sound siren", Host.Log);
		Assert.True(Play.Live("Batu(Clone)"));
		Assert.True(Play.Live("miss(Clone)"));
		StepUntil(() => Play.Live("Result"), 3000);
		Assert.Equal(0, lives.shown);
		Assert.Contains("sound se_siren3", Host.Log);
		Play.NoErrors();
	}

	[Fact]
	public void ScoreTilesCountUpTenAStep()
	{
		Game();
		Numbers numbers = Play.Get<Numbers>("Numbers");
		Assert.Equal(new[] { "Digit0(Clone) -20.0 -57.0 0" }, Play.Do("show Digit"));
		OnShellPath("jet_blue", "Houtou", 20);
		Play.Do("tap Bullet ShootL");
		// One hit gives 200, and the tiles count up by 10 a step, so 5 steps add 50 and 20 more
		// reach 200.
		StepUntil(() => numbers.score == 200, 20);
		int shown = numbers.shown;
		Play.Do("step 5");
		Assert.Equal(shown + 50, numbers.shown);
		Play.Do("step 20");
		Assert.Equal(new[] { "2", "0", "0" }, new[] { "Hundreds", "Tens", "Ones" }.Select(n => Play.Get<Renderer>("Numbers." + n).sharedMaterial.name));
		// With three digits showing, the ones tile stands 14 units right of the hundreds tile.
		Assert.Equal(Play.Get<Transform>("Numbers.Hundreds").position + new Vector3(14, 0, 0), Play.Get<Transform>("Numbers.Ones").position);
	}

	[Fact]
	public void GameOverOpensTheResultWithHighScoreCrownsRankingAndWhiteboardUnlock()
	{
		Game();
		// The score is set directly instead of earned, so the Result must show exactly 25000.
		Play.Get<Numbers>("Numbers").score = 25000;
		Play.Do("tap BatuSpwn OneDown 0", "step 10");
		Assert.True(Play.Get<Game_Over>("Game_Over").flg);
		float scale = Play.Get<Transform>("Game_Over").localScale.x;
		Play.Do("step 10");
		Assert.True(Play.Get<Transform>("Game_Over").localScale.x > scale);
		StepUntil(() => Play.Live("Result"), 200);
		Play.Do("step 300");
		Assert.Equal(25000, Play.Get<FinalScore>("FinalScore").shown);
		Assert.Equal(25000, PlayerPrefs.GetInt("HighScore_Normal"));
		Assert.Equal(new[] { "gold_crown", "gold_crown", "silver_crown" }, new[] { "Crown1", "Crown2", "Crown3" }.Select(c => Play.Get<Renderer>(c).sharedMaterial.name));
		Assert.Equal("25000", PlayerPrefs.GetString("RankingScore1"));
		// A normal game over also unlocks the whiteboard and sets FirstPlay, which the Title tests
		// need before a whiteboard game will load.
		Assert.Equal(1, PlayerPrefs.GetInt("WhiteModePop"));
		Assert.Equal(1, PlayerPrefs.GetInt("FirstPlay"));
		Assert.Equal("25000", Play.Text("Total"));
		Play.NoErrors();
	}

	[Fact]
	public void ExModeKeepsItsOwnHighScoreAndNeitherRanksNorSends()
	{
		Game("ClickGoGameSceneEx");
		Play.Get<Numbers>("Numbers").score = 300;
		Play.Do("step 40");
		GameOver();
		Play.Do("step 20");
		// Ex mode saves under HighScore_Special, the ranking keeps its default 0, and FirstPlay
		// stays unset.
		Assert.Equal(300, PlayerPrefs.GetInt("HighScore_Special"));
		Assert.Equal("0", PlayerPrefs.GetString("RankingScore1", "0"));
		Assert.False(Play.Live("SendScoreBt"));
		Assert.Equal(0, PlayerPrefs.GetInt("FirstPlay"));
	}

	[Fact]
	public void ResultButtonsShareRetryAndGoToTitleOrItsRanking()
	{
		Game();
		Play.Get<Numbers>("Numbers").score = 1200;
		Play.Do("step 130");
		GameOver();
		Assert.Equal(new[] { "activity.CallSocialIntentScore(1200)" }, Play.Do("tap Result ClickShare"));
		Play.Do("tap Result ClickStageBt", "step 15");
		Assert.Equal(TitleBase.SCENE_RANKING, Play.Get<TitleBase>("TitleBase").SceneState);
		// Screens at -113.6 is the ranking screen's slide position, as in the Title tests.
		Assert.Equal(-113.6f, Host.Find("Screens").transform.position.x, 3);
		Assert.Equal("1200pt", Play.Text("Rank1Score"));

		Game();
		GameOver();
		Play.Do("tap Result ClickRetryBt", "step 15");
		Assert.True(Play.Live("Tank"));
		Assert.False(Play.Live("Result"));
		GameOver();
		Play.Do("tap Result ClickSkipScore", "tap Result ClickTitleBt", "step 15");
		Assert.Equal(TitleBase.SCENE_TITLE, Play.Get<TitleBase>("TitleBase").SceneState);
		Assert.Equal("2", PlayerPrefs.GetString("PlayCount"));
		Play.NoErrors();
	}

	[Fact]
	public void SendScoreSendsTheTypedOrDefaultNameAndTheWorldRankingShowsIt()
	{
		Game();
		Play.Get<Numbers>("Numbers").score = 700;
		Play.Do("step 80");
		GameOver();
		Play.Do("tap Result ClickSendScoreBt");
		Assert.Equal("700pt", Play.Text("SendTotal"));
		// Of the typed Tomorrow123 the field keeps only Tomorrow, and that is the name that is
		// sent and saved.
		Assert.Contains("gui field \"Tomorrow\"", Play.Do("type Tomorrow123", "show"));
		// The sent name carries a leading ideographic space, which the world ranking later shows
		// unchanged.
		Assert.Contains("activity.CallSendScore(224, \"　Tomorrow\", 700)", Play.Do("tap SendScore ClickSendScoreSendBt"));
		Assert.Equal("Tomorrow", PlayerPrefs.GetString("SaveName"));
		Play.Do("step");
		Assert.False(Play.Live("SendBt"));
		Play.Do("tap SendScore ClickSendScoreCancelBt");
		Assert.False(Play.Live("SendScore"));
		Play.Do("tap Result ClickTitleBt", "step 15", "tap TitleBase ClickGoWorldRankingScene", "step 16");
		Assert.Equal("　Tomorrow", Play.Text("WorldRank1Name"));

		Game(language: "Japanese");
		GameOver();
		// With nothing typed, the sent name is the language's default: 名無し in Japanese, Nameless
		// in English.
		Assert.Contains("activity.CallSendScore(224, \"　名無し\", 0)", Play.Do("tap Result ClickSendScoreBt", "tap SendScore ClickSendScoreSendBt"));
		Game();
		GameOver();
		Assert.Contains("activity.CallSendScore(224, \"　Nameless\", 0)", Play.Do("tap Result ClickSendScoreBt", "tap SendScore ClickSendScoreSendBt"));
		Play.NoErrors();
	}

	[Fact]
	public void EscapePausesAndResumesAndThePanelButtonsAct()
	{
		Game();
		string[] paused = Play.Do("key Escape");
		// Pause sets timeScale to 0 and shows the icon ads and the web view, and the clock's
		// seconds must then hold still over 50 steps.
		Assert.Equal(0, Time.timeScale);
		Assert.True(Play.Live("PauseTitle"));
		Assert.Contains("DirectTap: Icon.Show (IconSize 50, IconOrientation 'horizontal', IconPosition 'top', IconNumber 4)", paused);
		Assert.Contains("activity.webViewVisible(activity, True)", paused);
		float seconds = Play.Get<time>("Time").seconds;
		Play.Do("step 50");
		Assert.Equal(seconds, Play.Get<time>("Time").seconds);
		Assert.Contains("activity.webViewVisible(activity, False)", Play.Do("key Escape"));
		Assert.Equal(1, Time.timeScale);
		Assert.False(Play.Live("PauseTitle"));
		// Each panel button is reached by pausing again: Restart resumes at timeScale 1, Retry
		// brings back the countdown and Title returns to TitleBase.
		Play.Do("key Escape", "tap Pause ClickRestartBt");
		Assert.Equal(1, Time.timeScale);
		Play.Do("key Escape", "tap Pause ClickRetryBt", "step 15");
		Assert.True(Play.Live("StartNum"));
		Play.Do("key Escape", "tap Pause ClickTitleBt", "step 15");
		Assert.True(Play.Live("TitleBase"));
		Play.NoErrors();
	}

	[Fact]
	public void VersusScoresAndLivesOnEachSide()
	{
		Game("ClickGoGameSceneCoop");
		Assert.True(Play.Live("Houtou_L") && Play.Live("NumbersR.Ones"));
		Assert.False(Play.Live("Houtou"));
		// Both aircraft stand on the left shell's path, but only the one sent GoRight, higher at
		// 35, is downed; wrong stays alive and is then destroyed so it cannot escape.
		GameObject wrong = OnShellPath("jet_blue", "Houtou_L", 20);
		OnShellPath("jet_blue", "Houtou_L", 35, right: true);
		Play.Do("tap Bullet_L ShootL");
		StepUntil(() => Play.Get<Numbers>("NumbersL").score == 200, 30);
		Assert.False(wrong.GetComponent<Jet_blue>().dead);
		UnityEngine.Object.Destroy(wrong);
		Play.Do("step 40");
		OnShellPath("jet_glay", "Houtou_R", 20);
		Play.Do("tap Bullet_R ShootR");
		StepUntil(() => Play.Get<Numbers>("NumbersR").score == 200, 30);
		GameObject away = OnShellPath("jet_blue", "Houtou_L", 20, right: true);
		// Placed low and moving right at 15, this aircraft escapes on the left side: BatuSpwnL
		// loses a life while BatuSpwnR keeps 3.
		away.transform.position = new Vector3(70, -80, 0);
		away.GetComponent<Rigidbody>().velocity = new Vector3(15, 0, 0);
		StepUntil(() => Play.Get<BatuSpwn>("BatuSpwnL").life == 2, 20);
		Assert.Equal(3, Play.Get<BatuSpwn>("BatuSpwnR").life);
		Play.Do("tap BatuSpwnR OneDown 0");
		StepUntil(() => Play.Live("Result"), 200);
		Play.Do("step 20");
		// The Result total is the sum of both sides' scores.
		Assert.Equal(Play.Get<Numbers>("NumbersL").score + Play.Get<Numbers>("NumbersR").score, Play.Get<FinalScore>("FinalScore").shown);
		Assert.True(Play.Get<Numbers>("NumbersR").score >= 200);
		Play.NoErrors();
	}

	[Fact]
	public void SceneryFollowsTheScoreAndTheMode()
	{
		Game();
		Assert.Equal("button_green", Play.Get<Renderer>("Red_botan").sharedMaterial.name);
		Play.Get<Numbers>("Numbers").score = 5000;
		Play.Do("step 500");
		Assert.True(Play.Live("Camle(Clone)"));
		Play.Do("step 110");
		Assert.Equal("tank_back_2", Play.Get<Renderer>("Background").sharedMaterial.name);
		Assert.Equal("tank_back_3", Play.Get<Renderer>("Stage_Back2").sharedMaterial.name);
		float x = Play.Get<Transform>("Cloud").position.x;
		Play.Do("step 10");
		Assert.NotEqual(x, Play.Get<Transform>("Cloud").position.x);

		Game("ClickGoGameSceneEx", countdown: false);
		Assert.Equal("button_yellow", Play.Get<Renderer>("Red_botan").sharedMaterial.name);
		Game("ClickGoGameSceneCoop", countdown: false);
		Assert.Equal("button_green", Play.Get<Renderer>("Green_botan").sharedMaterial.name);
		Assert.Equal("button_red", Play.Get<Renderer>("Red_botan").sharedMaterial.name);
		Play.NoErrors();
	}
}
