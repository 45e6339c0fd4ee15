using System;
using Xunit;

public class DungeonTests
{
	[Fact]
	public void Scratch()
	{
		UnityEngine.EngineHost.LogSink = s => Console.WriteLine(s);
		Play.StartLoggedIn("dtests@mail");
		Play.EnterDungeon(new TutorialDungeon01(), typeof(RaceHuman), typeof(ClassTutorialFighter));
		Console.WriteLine(Play.Screen());
	}
}
