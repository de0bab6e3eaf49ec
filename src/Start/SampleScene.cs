// The Sample scene: the ad SDK's demo screen, a camera and the Sample object.
using static Parts;

static class SampleScene
{
	public static void Build()
	{
		Camera(0, 0);
		Add<Sample>("Sample", null, 0, 0);
	}
}
