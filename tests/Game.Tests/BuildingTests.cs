/*
 * Checks the kingdom's buildings by playing the game through the Play test host: the tutorial
 * start, the advisor's path from the guild upgrade into the first dungeon, an upgrade refused for
 * lack of gold, and the building panel shown twice. Each test starts a new profile under its own
 * login, queues events or clicks, and runs frames so the game processes them. It then reads state
 * from the static KingdomManager and InfoCarrier and from the screen read-out. The tests share one
 * static host, and Play turns off parallel test runs, so they run one at a time.
 */
using System;
using System.Linq;
using UnityEngine;
using Xunit;

public class BuildingTests
{
	/// <summary>
	/// Compares exact runtime types, so a subclass of the given type does not count; an upgrade
	/// shows as one building type replacing another.
	/// </summary>
	static bool Has(Type building) { return KingdomManager.kingdom.Buildings.Any(b => b.GetType() == building); }

	[Fact]
	public void NewKingdomToastStartsTheLiveFireTutorial()
	{
		Play.StartLoggedIn("ktestsB1@mail");
		Assert.Contains("KingdomTutorial_message000_Heading", Play.Screen());
		InfoCarrier ic = InfoCarrier.GetInfoCarrier();
		bool lastPage = false;
		// Steps through the tutorial message with Space at most six times and stops once a dungeon
		// is set; lastPage records whether page 6 appeared on any pass, because the run may start
		// on that same press.
		for (int i = 0; i < 6 && ic.Dungeon == null; i++)
		{
			lastPage |= Play.Screen().Contains("KingdomTutorial_message000_6");
			Play.PressSpace();
			Play.Frames(20);
		}
		Assert.True(lastPage);
		// Loading a scene takes many frames, so Until waits up to 30 game seconds; the screen
		// read-out becomes the failure message.
		Assert.True(Play.Until(() => EngineHost.CurrentScene == "GameplayScene", 30f), Play.Screen());
		Assert.Equal(typeof(TutorialDungeonLiveFire), ic.Dungeon);
		Assert.Equal(typeof(RaceHuman), ic.RaceChoice);
		Assert.Equal(typeof(ClassTutorialFighter), ic.ClassChoice);
	}

	[Fact]
	public void AdvisorHandsLeadToTheGuildPanelAndItsUpgrade()
	{
		Play.AfterTutorial("ktestsB2@mail");
		Assert.True(Has(typeof(AdventurersGuild_lvl0)) && Has(typeof(HumanHome_Tutorial)));
		Assert.Contains("Advisor_Intro_LiveFire", Play.Screen());
		Play.PressSpace();
		Play.PressSpace();
		Assert.Contains("Advisor_Outpost_Click", Play.Screen());
		Play.ClickOn("LayerButton_AdvGuild0_fast");
		string screen = Play.Screen();
		Assert.Contains("Advisor_Outpost_Upgrade", screen);
		int gold = KingdomManager.kingdom.Gold;
		// Gold and cost are read before the click so the deduction can be checked exactly; for
		// example, 150 gold and a cost of 100 must leave 50.
		int cost = KingdomManager.kingdom.Buildings.First(b => b.GetType() == typeof(AdventurersGuild_lvl0)).UpgradeCost;
		Play.ClickOn("BuildingPanel_upgrade", "ButtonAttach");
		// The result of Until is not asserted here; the checks below fail if level 1 never
		// replaced level 0.
		Play.Until(() => Has(typeof(AdventurersGuild_lvl1)), 3f);
		Assert.False(Has(typeof(AdventurersGuild_lvl0)));
		// A cost of 0 would let the gold equality pass without any charge, so it is ruled out.
		Assert.True(cost > 0);
		Assert.Equal(gold - cost, KingdomManager.kingdom.Gold);
		// the guild's level 1 completes the starter quest
		Assert.Contains(typeof(AdventureGuildQuestAlt), KingdomManager.questManager.CompleteQuests);
		Assert.Contains(typeof(AdvisorTutorialLiveFireQuest), KingdomManager.questManager.CompleteQuests);
		// then its hands lead through the first dungeon's panel, race and class into the run
		for (int i = 0; i < 20 && !Play.Screen().Contains("Advisor_RaceClass_Message01"); i++) Play.PressSpace();
		Play.ClickOn("DungeonLayerButton_DungeonA");
		Assert.Contains("Advisor_RaceClass_Message02", Play.Screen());
		Play.ClickOn("Kingdom_map_selectDungeon");
		Assert.Equal(typeof(StartingDungeon01), Play.IC.Dungeon);
		Assert.Contains("Advisor_RaceClass_Message03", Play.Screen());
		// The overlay is toggled open and shut; only after both clicks is message 05 expected.
		Play.ClickOn("PrepOverlayToggleButton");
		Play.ClickOn("PrepOverlayToggleButton");
		Assert.Contains("Advisor_RaceClass_Message05", Play.Screen());
		Play.ClickOn("Kingdom_goplay_button");
		Assert.True(Play.Until(() => EngineHost.CurrentScene == "GameplayScene", 30f), Play.Screen());
	}

	[Fact]
	public void UpgradeBeyondTheKingdomsGoldDoesNotHappen()
	{
		Play.AfterTutorial("ktestsB3@mail");
		// Adds the negative of the current gold, so the kingdom holds exactly 0 whatever
		// AfterTutorial left (150 plus -150 gives 0).
		EventManager.AddEvent(new AddKingdomGoldEvent(-KingdomManager.kingdom.Gold));
		Play.Frames(5);
		// Raised directly instead of through the panel, so only the gold check in the upgrade
		// handling can stop it.
		EventManager.AddEvent(new BuildingUpgradeEvent(typeof(AdventurersGuild_lvl0)));
		Play.Frames(10);
		Assert.True(Has(typeof(AdventurersGuild_lvl0)));
		Assert.False(Has(typeof(AdventurersGuild_lvl1)));
		Assert.Equal(0, KingdomManager.kingdom.Gold);
	}

	[Fact]
	public void BuildingPanelShownAgainWhileOpenStaysVisible()
	{
		Play.AfterTutorial("ktestsB4@mail");
		BuildingBase guild = KingdomManager.kingdom.Buildings.First(b => b.GetType() == typeof(AdventurersGuild_lvl0));
		EventManager.AddEvent(new UIShowBuildingPanelEvent(guild));
		Play.Frames(5);
		Assert.True(KingdomManager.interfaceManager.BuildingPanel.Visible);
		// Sends the same show event while the panel is open; the panel must neither toggle shut
		// nor lose its reference.
		EventManager.AddEvent(new UIShowBuildingPanelEvent(guild));
		Play.Frames(5);
		// The null check comes first because the second show event may have cleared the panel
		// field.
		Assert.True(KingdomManager.interfaceManager.BuildingPanel != null && KingdomManager.interfaceManager.BuildingPanel.Visible);
	}
}
