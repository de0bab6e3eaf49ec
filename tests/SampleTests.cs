/*
 * Press the Sample scene's on-screen buttons by label and check the Direct-Tap lines each logs,
 * ending with Escape, which shows the finish overlay and sets Host.Quitting.
 */
using StandIn;
using Xunit;

public class SampleTests
{
	[Fact]
	public void ButtonsCallTheSdkAndItsEventsAreLoggedUntilBackQuits()
	{
		Play.Start("Sample");
		Assert.Contains("DIRECTTAP_UNITY Start Direct-Tap SDK", Host.Log);
		Assert.Contains("DirectTap: Banner.Show (RefreshTimeInterval 10000)", Host.Log);
		string[] screen = Play.Do("show");
		Assert.Contains("gui button \"Show FullScreen\"", screen);
		Assert.Contains("gui button \"Refresh LandscapeBanner\"", screen);
		Assert.Equal(new[] { "DIRECTTAP_UNITY Show Icon", "DirectTap: Icon.Show" }, Play.Do("gui \"Show Icon\""));
		Assert.Contains("DIRECTTAP_UNITY Can't be shown because : No applications", Play.Do("gui Show FullScreen No Wait"));
		Assert.Contains("DIRECTTAP_UNITY onFailedToReceiveAds because no application", Play.Do("gui Get AdsIcon"));
		Assert.Contains("DirectTap: Icon.ChangePosition 'top-right'", Play.Do("gui Change Icon position"));
		// Quitting is still false here, so the change comes from the Escape key.
		Assert.False(Host.Quitting);
		Assert.Contains("DIRECTTAP_UNITY Show FinishScreen overlay No Wait when back is pressed", Play.Do("key Escape"));
		Assert.True(Host.Quitting);
	}
}
