using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;
using Xunit.Abstractions;

public class BuildingTests
{
	readonly ITestOutputHelper output;
	public BuildingTests(ITestOutputHelper o) { output = o; }

	[Fact]
	public void Scratch()
	{
		Play.StartLoggedIn("ktestsB1@mail");
		Play.Frames(60);
		output.WriteLine("gold " + KingdomManager.kingdom.Gold + " state " + KingdomManager.kingdom.CurrentState);
		output.WriteLine("buildings " + string.Join(",", KingdomManager.kingdom.Buildings.Select(b => b.GetType().Name)));
		output.WriteLine("dungeons " + string.Join(",", KingdomManager.kingdom.Dungeons.Select(b => b.GetType().Name)));
		output.WriteLine("quests " + string.Join(",", KingdomManager.questManager.CurrentQuests.Select(b => b.GetType().Name + ":" + b.Active)));
		output.WriteLine(Play.Screen());
		string ev = Path.Combine(Play.DataDir, "Server/stats/events.txt");
		if (File.Exists(ev)) output.WriteLine(File.ReadAllText(ev));
	}
}
