/*
 * Drive the Runner scene through the Play and Host harness. A mouse press at the screen point in
 * Touch starts a run, taps on Player's methods push it along, and the tests then check positions,
 * texts, logged sounds and the saved longest record. Each case starts again with Play.Start.
 */
using System.Linq;
using StandIn;
using UnityEngine;
using Xunit;

public class RunnerTests
{
	const string Touch = "mouse 568 320 down";

	[Fact]
	public void ThePlayerFallsIntoTheCannonAndTheTextsFollowItsMovement()
	{
		Play.Start("Runner");
		// Pressed only after 50 steps, the touch drops the player into the cannon, which hides its
		// renderer and brings up the cannon info.
		Play.Do("step 50", Touch, "mouse 568 320 up", "step 10");
		Assert.Contains("sound se_cannon_ride", Host.Log);
		Assert.False(Play.Get<Renderer>("Player").enabled);
		Assert.True(Play.Live("CannonInfo"));

		Play.Start("Runner");
		Play.Do(Touch, "step 2", "tap Player Acceleration", "step 20");
		Assert.Equal("11km", Play.Text("DistanceText"));
		Assert.Equal("120km/h", Play.Text("SpeedText"));
		Play.NoErrors();
	}

	[Fact]
	public void ANeedleKillsAnUnshieldedPlayerAndTheShieldDestroysAnAlien()
	{
		Play.Start("Runner");
		Play.Do("step 30");
		Assert.False(PlayerPrefs.HasKey("LongestRecord"));
		Play.Do(Touch, "step 2", "tap Player Acceleration", "step 100");
		Assert.False(Play.Live("Player"));
		// The record is saved when the player dies, between 36 and 38, and the dead body is placed
		// at exactly that x.
		Assert.InRange(PlayerPrefs.GetFloat("LongestRecord"), 36, 38);
		Vector3 body = Host.Find("DeadAnime(Clone)").transform.position;
		Assert.Equal(PlayerPrefs.GetFloat("LongestRecord"), body.x);
		Assert.Single(Host.Log, "particles PlayerDeadParticle play");
		Assert.Contains("sound se_gameover", Host.Log);
		float x = Host.Find("GameOverMessage").transform.position.x;
		Play.Do("step 10");
		// The game-over message slides left 3 units a step, 30 over these 10 steps.
		Assert.Equal(x - 30, Host.Find("GameOverMessage").transform.position.x, 3);
		Play.Do("step 200");
		Assert.True(Play.Live("Result"));
		Assert.Equal(body, Host.Find("DeadAnime(Clone)").transform.position);
		Assert.Equal(new[] { "36km", "183" }, new[] { Play.Text("Distance"), Play.Text("Total") });

		Play.Start("Runner");
		// Invincible 3 puts up the shield, and an upward velocity of 10 carries the player into
		// the alien, which the shield destroys while the player lives.
		Play.Do(Touch, "step 2", "tap Player Invincible 3", "step");
		Assert.True(Play.Live("GuardTop"));
		Play.Do("tap Player PlayerVelocity_y 10", "step 100");
		Assert.False(Play.Live("SpaceAlien"));
		Assert.True(Play.Live("Player"));
		Play.NoErrors();
	}

	[Fact]
	public void TheOtherPartsActWhereTheyStand()
	{
		Play.Start("Runner");
		float human = Host.Find("Human").transform.position.x;
		Play.Do(Touch, "step 2", "tap Player Acceleration", "step 100");
		Assert.NotEqual(human, Host.Find("Human").transform.position.x);
		Assert.False(Play.Live("BrokenBlock"));
		Assert.Equal(113.6f * 3, Host.Find("BackGround1").transform.position.x, 3);
		Assert.Equal(113.6f, Host.Find("BackGround2").transform.position.x, 3);

		// A second human turns at its own bounds, on its own.
		Play.Start("Runner");
		GameObject first = Host.Find("Human");
		var second = (GameObject)Object.Instantiate(first, first.transform.position + new Vector3(50, 0, 0), Quaternion.identity);
		Play.Do("step 100");
		Assert.Equal(first.transform.rotation, second.transform.rotation);

		Play.Start("Runner");
		Play.Do("mouse 668 420 down", "step 3");
		// TouchPosition follows the held pointer in world space, matching
		// Camera.main.ScreenToWorldPoint for the same screen point.
		Assert.Equal(Camera.main.ScreenToWorldPoint(new Vector3(668, 420, 0)).x, Host.Find("TouchPosition").transform.position.x, 3);
		Play.Do("mouse 768 420 up");
		// PlusPoint -0.25 takes the gauge's x scale from 1 down to 0.75, which show prints as
		// s=0.75,1.00.
		Assert.Contains(Play.Do("tap LineGauge PlusPoint -0.25", "step", "show Gauge"), l => l.StartsWith("Gauge ") && l.EndsWith(" gauge s=0.75,1.00"));

		Play.Do("tap Score AddScore Star", "tap GoalMessage StartMessage", "step 160");
		Assert.True(Play.Live("Result"));
		// The web view is shown once, on the Result, and the title button there logs no activity
		// call.
		Assert.Equal(new[] { "activity.webViewVisible(activity, True)" }, Host.Log.Where(l => l.StartsWith("activity.webView")));
		Assert.DoesNotContain(Play.Do("tap Result ClickTitleBt"), l => l.StartsWith("activity"));
		Play.Do("step 60");
		Assert.Equal("50", Play.Text("Total"));
		Assert.Equal("1", PlayerPrefs.GetString("PlayCount"));
		Play.Do("tap Result ClickTitleBt", "step 15");
		Assert.True(Play.Live("TitleBase"));
		Play.NoErrors();
	}
}
