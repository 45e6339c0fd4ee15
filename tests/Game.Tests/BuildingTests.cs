using System;
using System.Linq;
using System.Text.RegularExpressions;
using UnityEngine;
using Xunit;

public class BuildingTests
{
	static SaveLoadHandler Saver() { return (SaveLoadHandler)EventManager.GetHandlerByType(typeof(SaveLoadHandler)); }

	// A new profile's kingdom, changed live by the given events (as the game raises them), saved,
	// and loaded again as the program does when it comes back to the kingdom from the live-fire
	// tutorial run.
	static void Kingdom(string user, params GameEvent[] events)
	{
		Play.StartLoggedIn(user);
		foreach (GameEvent e in events) EventManager.AddEvent(e);
		Play.Frames(5);
		Play.Until(() => Saver().SavingNum <= 0, 10f);
		object before = KingdomManager.kingdom;
		EventManager.AddEvent(new RestartWithProfileEvent(InfoCarrier.GetInfoCarrier().ProfileName));
		Play.Until(() => KingdomManager.kingdom != before && KingdomManager.kingdom != null && !InfoCarrier.GetInfoCarrier().IsLoading, 10f);
		Play.Frames(30);
		if (SplashPanel.PanelInstance != null) EventManager.AddEvent(new UIClosePanelEvent(SplashPanel.PanelInstance));
		Play.Frames(30);
	}

	// The kingdom after the live-fire tutorial run: the starter buildings and 150 gold.
	static void AfterTutorial(string user) { Kingdom(user, new QuestCompleteEvent(typeof(TutorialLiveFireQuest))); }

	static void Key()
	{
		EngineHost.SetKey(KeyCode.Space, true);
		Play.Frames(2);
		EngineHost.SetKey(KeyCode.Space, false);
		Play.Frames(20);
	}

	// Clicks the click point of the first clickable whose read-out line holds all the given words.
	static void ClickOn(params string[] words)
	{
		string screen = Play.Screen();
		string line = screen.Split('\n').FirstOrDefault(l => l.Contains(" click ") && words.All(w => l.Contains(w)));
		Assert.True(line != null, string.Join(" ", words) + " not on screen:\n" + screen);
		Match m = Regex.Match(line, @" click (\d+),(\d+)");
		Play.Click(int.Parse(m.Groups[1].Value), int.Parse(m.Groups[2].Value));
		Play.Frames(20);
	}

	static bool Has(Type building) { return KingdomManager.kingdom.Buildings.Any(b => b.GetType() == building); }

	[Fact]
	public void NewKingdomToastStartsTheLiveFireTutorial()
	{
		Play.StartLoggedIn("ktestsB1@mail");
		Assert.Contains("KingdomTutorial_message000_Heading", Play.Screen());
		InfoCarrier ic = InfoCarrier.GetInfoCarrier();
		bool lastPage = false;
		for (int i = 0; i < 6 && ic.Dungeon == null; i++)
		{
			lastPage |= Play.Screen().Contains("KingdomTutorial_message000_6");
			Key();
			Play.Frames(20);
		}
		Assert.True(lastPage);
		Assert.True(Play.Until(() => EngineHost.CurrentScene == "GameplayScene", 30f), Play.Screen());
		Assert.Equal(typeof(TutorialDungeonLiveFire), ic.Dungeon);
		Assert.Equal(typeof(RaceHuman), ic.RaceChoice);
		Assert.Equal(typeof(ClassTutorialFighter), ic.ClassChoice);
	}

	[Fact]
	public void AdvisorHandsLeadToTheGuildPanelAndItsUpgrade()
	{
		AfterTutorial("ktestsB2@mail");
		Assert.True(Has(typeof(AdventurersGuild_lvl0)) && Has(typeof(HumanHome_Tutorial)));
		Assert.Contains("Advisor_Intro_LiveFire", Play.Screen());
		Key();
		Key();
		Assert.Contains("Advisor_Outpost_Click", Play.Screen());
		ClickOn("LayerButton_AdvGuild0_fast");
		string screen = Play.Screen();
		Assert.Contains("Advisor_Outpost_Upgrade", screen);
		int gold = KingdomManager.kingdom.Gold;
		int cost = KingdomManager.kingdom.Buildings.First(b => b.GetType() == typeof(AdventurersGuild_lvl0)).UpgradeCost;
		ClickOn("BuildingPanel_upgrade", "ButtonAttach");
		Play.Until(() => Has(typeof(AdventurersGuild_lvl1)), 3f);
		Assert.False(Has(typeof(AdventurersGuild_lvl0)));
		Assert.True(cost > 0);
		Assert.Equal(gold - cost, KingdomManager.kingdom.Gold);
		// the guild's level 1 completes the starter quest
		Assert.Contains(typeof(AdventureGuildQuestAlt), KingdomManager.questManager.CompleteQuests);
		Assert.Contains(typeof(AdvisorTutorialLiveFireQuest), KingdomManager.questManager.CompleteQuests);
	}

	[Fact]
	public void UpgradeBeyondTheKingdomsGoldDoesNotHappen()
	{
		AfterTutorial("ktestsB3@mail");
		EventManager.AddEvent(new AddKingdomGoldEvent(-KingdomManager.kingdom.Gold));
		Play.Frames(5);
		EventManager.AddEvent(new BuildingUpgradeEvent(typeof(AdventurersGuild_lvl0)));
		Play.Frames(10);
		Assert.True(Has(typeof(AdventurersGuild_lvl0)));
		Assert.False(Has(typeof(AdventurersGuild_lvl1)));
		Assert.Equal(0, KingdomManager.kingdom.Gold);
	}
}
