// The start: registers one builder per scene with the engine stand-in, loads the scene named by
// the argument (Title, as the device would, by default) and runs the typed commands of standard
// input (see README.md).
using System;
using StandIn;

public static class Program
{
	public static void Register()
	{
		Host.Register("Title", TitleScene.Build);
		Host.Register("GameScene", GameSceneBuilder.Build);
		Host.Register("Runner", RunnerScene.Build);
		Host.Register("Sample", SampleScene.Build);
	}

	public static void Main(string[] args)
	{
		Console.OutputEncoding = System.Text.Encoding.UTF8;
		Host.Reset();
		Register();
		Host.Load(args.Length > 0 ? args[0] : "Title");
		Host.Step(1);
		Host.Run(Console.In);
	}
}
