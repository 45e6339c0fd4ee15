using System;
using System.Linq;
using System.Text.RegularExpressions;
using UnityEngine;
using Xunit;

public class ChoiceTests
{
	static SaveLoadHandler Saver() { return (SaveLoadHandler)EventManager.GetHandlerByType(typeof(SaveLoadHandler)); }

	// A new profile's kingdom, changed by each batch of events in turn (as the game raises them),
	// saved and loaded again after each batch as the program does when it comes back to the kingdom.
	static void Kingdom(string user, params GameEvent[][] batches)
	{
		Play.StartLoggedIn(user);
		foreach (GameEvent[] batch in batches)
		{
			foreach (GameEvent e in batch) EventManager.AddEvent(e);
			Play.Frames(5);
			Play.Until(() => Saver().SavingNum <= 0, 10f);
			object before = KingdomManager.kingdom;
			EventManager.AddEvent(new RestartWithProfileEvent(InfoCarrier.GetInfoCarrier().ProfileName));
			Play.Until(() => KingdomManager.kingdom != before && KingdomManager.kingdom != null && !InfoCarrier.GetInfoCarrier().IsLoading, 10f);
			Play.Frames(30);
			if (SplashPanel.PanelInstance != null) EventManager.AddEvent(new UIClosePanelEvent(SplashPanel.PanelInstance));
			Play.Frames(30);
		}
	}

	// The kingdom a little way in: live-fire tutorial done, guild at level 1 (the fighter), the
	// human home, a blacksmith with its three preparations, the three starting dungeons beside the
	// kingdom and the halflings' den on the map, 2000 gold, and the advisor's lessons done.
	static void Outpost(string user, params GameEvent[][] more)
	{
		Kingdom(user, new GameEvent[][] {
			new GameEvent[] { new QuestCompleteEvent(typeof(TutorialLiveFireQuest)) },
			new GameEvent[] { new AddKingdomGoldEvent(2000), new BuildingUpgradeEvent(typeof(AdventurersGuild_lvl0)) },
			new GameEvent[] { new QuestCompleteEvent(typeof(AdvisorTutorialExplainFighterAltQuest)), new BuildingSpawnEvent(typeof(BlackSmith_lvl1)), new DungeonBuildingSpawnEvent(typeof(HalflingDungeon_Building)) },
			new GameEvent[] { new QuestCompleteEvent(typeof(AdvisorTutGoldCapQuest)), new QuestCompleteEvent(typeof(AdvisorTutRaceClassSelectQuest)), new QuestCompleteEvent(typeof(AdvisorTutExplainPreparationQuest_2)) },
		}.Concat(more).ToArray());
	}

	// The click point of the first clickable whose read-out line holds all the given words.
	static Vector2 PointOf(params string[] words)
	{
		string screen = Play.Screen();
		string line = screen.Split('\n').FirstOrDefault(l => l.Contains(" click ") && words.All(w => l.Contains(w)));
		Assert.True(line != null, string.Join(" ", words) + " not on screen:\n" + screen);
		Match m = Regex.Match(line, @" click (\d+),(\d+)");
		return new Vector2(int.Parse(m.Groups[1].Value), int.Parse(m.Groups[2].Value));
	}

	static void ClickOn(params string[] words)
	{
		Vector2 p = PointOf(words);
		Play.Click(p.x, p.y);
		Play.Frames(20);
	}

	static InfoCarrier Info { get { return InfoCarrier.GetInfoCarrier(); } }
	static KingdomObject K { get { return KingdomManager.kingdom; } }
	static BuildingBase Building(Type t) { return K.Buildings.First(b => b.GetType() == t); }

	[Fact]
	public void RaceAndClassTogglesSetTheChoiceShownOnTheCharPanel()
	{
		Outpost("ktestsC1@mail");
		Assert.Null(Info.RaceChoice);
		ClickOn("AdvPerm_As");
		Assert.Equal(KingdomState.RaceClassChoice, K.CurrentState);
		string[] toggles = Play.Screen().Split('\n').Where(l => l.Contains("\"PrepOverlayToggleButton\"")).ToArray();
		Assert.Equal(2, toggles.Length);
		foreach (string line in toggles)
		{
			Match m = Regex.Match(line, @" click (\d+),(\d+)");
			Play.Click(int.Parse(m.Groups[1].Value), int.Parse(m.Groups[2].Value));
			Play.Frames(20);
		}
		Assert.Equal(typeof(RaceHuman), Info.RaceChoice);
		Assert.Equal(typeof(ClassFighter), Info.ClassChoice);
		string screen = Play.Screen();
		Assert.Contains("\"" + Info.RaceName + "\"", screen);
		Assert.Contains("\"" + Info.ClassName + "\"", screen);
	}

	[Fact]
	public void GoingAdventuringShowsTheMapAndADoubleClickChoosesItsDungeon()
	{
		Outpost("ktestsC2@mail");
		ClickOn("AdvPerm_To");
		Assert.Equal(KingdomState.Map, K.CurrentState);
		Vector2 den = PointOf("DenofDanger");
		Play.Click(den.x, den.y);
		Assert.Null(Info.Dungeon);
		Play.Click(den.x, den.y);
		Play.Frames(20);
		Assert.Equal(typeof(HalflingDungeon), Info.Dungeon);
		Assert.Equal(K.Dungeons.First(d => d.GetType() == typeof(HalflingDungeon_Building)).Name, Info.DungeonName);
		Assert.Equal(KingdomState.RaceClassChoice, K.CurrentState);
	}
}
