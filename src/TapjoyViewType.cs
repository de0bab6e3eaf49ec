/// <summary>
/// Kinds of Tapjoy view, numbered 0 to 3 in declaration order.
/// </summary>
public enum TapjoyViewType : int
{
	OFFERWALL,
	FULL_SCREEN_AD,
	DAILY_REWARD_AD,
	VIDEO_AD
}
