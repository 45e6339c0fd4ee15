/*
 * Runs the kingdom screens headlessly through the Play helper. Each test first builds an outpost
 * kingdom from batches of game events with Outpost, then either clicks points read from
 * Play.Screen's text dump or queues events on EventManager directly. It then advances frames
 * before checking the kingdom state, gold, preparation cost and the choices held on Play.IC.
 * Choose queues the dungeon, race and class events the UI would raise and then steps through any
 * advisor lesson. Most later steps of a test rely on these choices being made.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using UnityEngine;
using Xunit;

public class ChoiceTests
{
	// The kingdom a little way in: live-fire tutorial done, guild at level 1 (the fighter), the
	// human home, a tavern, a blacksmith with its three preparations, the three starting dungeons beside the
	// kingdom, 2000 gold, and the advisor's lessons done.
	static void Outpost(string user, params GameEvent[][] more)
	{
		// The four base batches go first and the caller's batches are appended after them in
		// order, so extras build on the outpost. For example, the base batch upgrades
		// AdventurersGuild_lvl0, and a later upgrade of AdventurersGuild_lvl1 leaves the
		// AdventurersGuild_lvl2 that the locker test looks up.
		Play.Kingdom(user, new GameEvent[][] {
			new GameEvent[] { new QuestCompleteEvent(typeof(TutorialLiveFireQuest)) },
			new GameEvent[] { new AddKingdomGoldEvent(2000), new BuildingUpgradeEvent(typeof(AdventurersGuild_lvl0)) },
			new GameEvent[] { new QuestCompleteEvent(typeof(AdvisorTutorialExplainFighterAltQuest)), new BuildingSpawnEvent(typeof(BlackSmith_lvl1)), new BuildingSpawnEvent(typeof(Tavern)) },
			new GameEvent[] { new QuestCompleteEvent(typeof(AdvisorTutGoldCapQuest)), new QuestCompleteEvent(typeof(AdvisorTutRaceClassSelectQuest)) },
		}.Concat(more).ToArray());
	}

	/// <summary>
	/// This is read afresh on every use. The play tests take their own reference before GoPlayEvent
	/// and check the gold on that object.
	/// </summary>
	static KingdomObject K { get { return KingdomManager.kingdom; } }
	/// <summary>
	/// This matches the exact runtime type, so a subclass does not count. First throws when no
	/// building matches.
	/// </summary>
	static BuildingBase Building(Type t) { return K.Buildings.First(b => b.GetType() == t); }

	[Fact]
	public void RaceAndClassTogglesSetTheChoiceShownOnTheCharPanel()
	{
		// A freshly built outpost has no race chosen yet.
		Outpost("ktestsC1@mail");
		Assert.Null(Play.IC.RaceChoice);
		Play.ClickOn("AdvPerm_As");
		Assert.Equal(KingdomState.RaceClassChoice, K.CurrentState);
		// Each line of the screen dump describes one element, so filtering on the quoted toggle
		// name finds exactly the two toggles on this panel.
		string[] toggles = Play.Screen().Split('\n').Where(l => l.Contains("\"PrepOverlayToggleButton\"")).ToArray();
		Assert.Equal(2, toggles.Length);
		foreach (string line in toggles)
		{
			// Each toggle line carries its click point as " click x,y". The 20 frames let one
			// toggle's event be handled before the next click.
			Match m = Regex.Match(line, @" click (\d+),(\d+)");
			Play.Click(int.Parse(m.Groups[1].Value), int.Parse(m.Groups[2].Value));
			Play.Frames(20);
		}
		Assert.Equal(typeof(RaceHuman), Play.IC.RaceChoice);
		Assert.Equal(typeof(ClassFighter), Play.IC.ClassChoice);
		string screen = Play.Screen();
		// The chosen names appear as quoted texts in the dump, which is how the char panel is
		// checked.
		Assert.Contains("\"" + Play.IC.RaceName + "\"", screen);
		Assert.Contains("\"" + Play.IC.ClassName + "\"", screen);
	}

	[Fact]
	public void GoingAdventuringShowsTheMapAndADoubleClickChoosesItsDungeon()
	{
		Outpost("ktestsC2@mail");
		// the halflings' den appears on the map as a quest's reward raises it
		EventManager.AddEvent(new DungeonBuildingSpawnEvent(typeof(HalflingDungeon_Building)));
		// The "To" button moves the kingdom to its map state.
		Play.ClickOn("AdvPerm_To");
		Assert.Equal(KingdomState.Map, K.CurrentState);
		// This polls for at most 200 frames, in steps of 10, until the den's layer button is on
		// screen, and stops as soon as it shows.
		for (int i = 0; i < 20 && !Play.Screen().Contains("\"DungeonLayerButton_smDenofDanger\""); i++) Play.Frames(10);
		Vector2 den = Play.PointOf("DenofDanger");
		Play.Click(den.x, den.y);
		// A single click on the den only selects it, so no dungeon is chosen yet.
		Assert.Null(Play.IC.Dungeon);
		// A second click on the same point makes the double click that chooses the dungeon and
		// moves on to the race and class choice.
		Play.Click(den.x, den.y);
		Play.Frames(20);
		Assert.Equal(typeof(HalflingDungeon), Play.IC.Dungeon);
		Assert.Equal(K.Dungeons.First(d => d.GetType() == typeof(HalflingDungeon_Building)).Name, Play.IC.DungeonName);
		Assert.Equal(KingdomState.RaceClassChoice, K.CurrentState);
	}

	// Steps through the advisor's lesson with the key, as a player does.
	static void Advisor()
	{
		// This presses space at most eight times, stopping once no continue prompt is left, so a
		// prompt that never clears cannot loop forever.
		for (int i = 0; i < 8 && Play.Screen().Contains("System_ClickContinue"); i++) Play.PressSpace();
	}

	// Dungeon, race and class chosen as the dungeon building and the race/class toggles raise them.
	static void Choose()
	{
		EventManager.AddEvent(new SetDungeonEvent(new StartingDungeon01(), "Dungeon_Start1_Name", false));
		EventManager.AddEvent(new RaceChoiceEvent(typeof(RaceHuman), "RaceName_Human"));
		EventManager.AddEvent(new ClassChoiceEvent(typeof(ClassFighter), "ClassName_Fighter"));
		// These frames let the three events be handled and any lesson they open appear before
		// Advisor reads the screen.
		Play.Frames(10);
		Advisor();
	}

	[Fact]
	public void PrepTogglesAddAndRemoveTheirCostAndPlayChargesIt()
	{
		Outpost("ktestsC3@mail");
		Choose();
		Play.ClickOn("AdvPerm_With");
		Assert.Equal(KingdomState.Preparation, K.CurrentState);
		BuildingBase smith = Building(typeof(BlackSmith_lvl1));
		// Of the preparation toggles, this picks the one whose dump line also shows the text "25",
		// which the asserts below prove to be the sword.
		Vector2 sword = Play.PointOf("PrepOverlayToggleButton", "\"25\"");
		Play.Click(sword.x, sword.y);
		Play.Frames(10);
		Assert.IsType<BlackSmith_Sword>(smith.CurrentPrep);
		Assert.Equal(25, K.PreparationCost);
		// A second click on the same toggle removes the preparation and its cost again, and a
		// third click puts it back for the play step.
		Play.Click(sword.x, sword.y);
		Play.Frames(10);
		Assert.Null(smith.CurrentPrep);
		Assert.Equal(0, K.PreparationCost);
		Play.Click(sword.x, sword.y);
		Play.Frames(10);
		BuildingSlot prep = smith.CurrentPrep;
		KingdomObject kingdom = K;
		// Gold is recorded before playing, so the 25 is shown to be charged only when the run
		// starts.
		int gold = kingdom.Gold;
		// the play button's event (its text and collider are not read out together)
		EventManager.AddEvent(new GoPlayEvent());
		// This waits, with 15 as its limit, for the gameplay scene and a player to exist. The
		// screen dump serves as the failure message.
		Assert.True(Play.Until(() => EngineHost.CurrentScene == "GameplayScene" && GameManager.player != null, 15f), Play.Screen());
		Assert.Equal(gold - 25, kingdom.Gold);
		// The very slot object that was toggled is what the run receives.
		Assert.Contains(prep, Play.IC.Preparations);
	}

	[Fact]
	public void PlayWithPrepsBeyondTheGoldShowsTheShortfallAndStaysInTheKingdom()
	{
		Outpost("ktestsC4@mail");
		Choose();
		EventManager.AddEvent(new SetStateEvent(KingdomState.Preparation));
		// Adding the difference sets gold to exactly 10. For example, with 2000 gold it adds
		// -1990.
		EventManager.AddEvent(new AddKingdomGoldEvent(10 - K.Gold));
		Play.Frames(10);
		BuildingBase smith = Building(typeof(BlackSmith_lvl1));
		BuildingSlot sword = smith.Slots.First(sl => sl is BlackSmith_Sword);
		// The 25 sword now costs more than the 10 gold held.
		EventManager.AddEvent(new AddPrepEvent(sword, smith));
		Play.Frames(10);
		Assert.Equal(25, K.PreparationCost);
		EventManager.AddEvent(new GoPlayEvent());
		// After 60 frames the scene is still the kingdom and gold is untouched. The preparation is
		// kept and the overload message key is shown.
		Play.Frames(60);
		Assert.Equal("KingdomScene", EngineHost.CurrentScene);
		Assert.Equal(10, K.Gold);
		Assert.Same(sword, smith.CurrentPrep);
		Assert.Contains("Kingdom_prepoverload", Play.Screen());
	}

	[Fact]
	public void MoreThanNinePrepsAreAllListedOnTheCharPanel()
	{
		// The extra batch upgrades the guild again and spawns seven more buildings, giving enough
		// distinct preparation types.
		Outpost("ktestsC8@mail", new GameEvent[] {
			new AddKingdomGoldEvent(1000), new BuildingUpgradeEvent(typeof(AdventurersGuild_lvl1)),
			new BuildingSpawnEvent(typeof(Alchemist_lvl1)), new BuildingSpawnEvent(typeof(Backpack_Building)), new BuildingSpawnEvent(typeof(Bazaar_lvl2)),
			new BuildingSpawnEvent(typeof(Church_lvl2)), new BuildingSpawnEvent(typeof(ThiefDen_lvl2)), new BuildingSpawnEvent(typeof(Witch_lvl1)),
			new BuildingSpawnEvent(typeof(WizardsTower_lvl2)) });
		EventManager.AddEvent(new AddGodToKingdomEvent(typeof(GodBinlor)));
		Choose();
		EventManager.AddEvent(new SetStateEvent(KingdomState.Preparation));
		Play.Frames(10);
		List<Type> used = new List<Type>();
		foreach (BuildingBase b in K.Buildings.ToList())
		{
			// This takes one slot per building whose type is not used yet, so every queued
			// preparation is of a new type. A building that offers only used types adds nothing.
			BuildingSlot slot = b.Slots.FirstOrDefault(sl => !used.Contains(sl.GetType()));
			if (slot == null) continue;
			used.Add(slot.GetType());
			EventManager.AddEvent(new AddPrepEvent(slot, b));
		}
		Play.Frames(20);
		Assert.True(used.Count > 9);
		// Every distinct preparation, which is more than nine, must have its own entry on the char
		// panel.
		Assert.Equal(used.Count, KingdomManager.interfaceManager.GetCurrentCharPanel().prepDictionary.Count);
	}

	[Fact]
	public void PrepsOfOneTypeInTwoBuildingsAreBothListedAndCosted()
	{
		// the potion shop buys the witch's antidote as a slot of its own
		Outpost("ktestsC9@mail", new GameEvent[] { new BuildingSpawnEvent(typeof(Witch_lvl1)), new SlotPurchaseEvent(typeof(PotionBuilding), typeof(Witch_Antidote)) });
		Choose();
		EventManager.AddEvent(new SetStateEvent(KingdomState.Preparation));
		Play.Frames(10);
		BuildingBase witch = Building(typeof(Witch_lvl1)), shop = Building(typeof(PotionBuilding));
		BuildingSlot first = witch.Slots.First(sl => sl is Witch_Antidote), second = shop.Slots.First(sl => sl is Witch_Antidote);
		EventManager.AddEvent(new AddPrepEvent(first, witch));
		EventManager.AddEvent(new AddPrepEvent(second, shop));
		Play.Frames(20);
		// Both copies are costed and both are listed, even though they share one slot type.
		Assert.Equal(first.Cost + second.Cost, K.PreparationCost);
		Assert.Equal(2, KingdomManager.interfaceManager.GetCurrentCharPanel().prepDictionary.Count);
		// Crashes reports nothing for this run.
		Assert.Equal("", Play.Crashes());
	}

	[Fact]
	public void QuestAndKingdomRestrictionsResetForbiddenChoices()
	{
		Outpost("ktestsC5@mail");
		Choose();
		// a quest for halflings only swaps the human for a halfling and keeps the free class
		EventManager.AddEvent(new SetQuestEvent(new EasyHalflingsQuest(), "Quest_EasyHalflings_Name"));
		Play.Frames(10);
		Assert.Equal(typeof(RaceHalfling), Play.IC.RaceChoice);
		Assert.Equal(typeof(ClassFighter), Play.IC.ClassChoice);
		// a race the kingdom keeps locked is dropped by the check each race toggle raises first
		EventManager.AddEvent(new RaceChoiceEvent(typeof(RaceVampire), "RaceName_Vampire"));
		Play.Frames(5);
		// The check is raised on its own here, as a race toggle would raise it first.
		EventManager.AddEvent(new CheckRaceClassRestrictionEvent());
		Play.Frames(10);
		// The locked race is cleared while the class choice survives.
		Assert.Null(Play.IC.RaceChoice);
		Assert.Equal(typeof(ClassFighter), Play.IC.ClassChoice);
	}

	[Fact]
	public void SellingATrophyAddsItsValueToTheGoldAndPricesTheMonster()
	{
		Outpost("ktestsC6@mail");
		// Subtracting the current gold brings it to zero, so afterwards gold equals exactly what
		// selling adds.
		EventManager.AddEvent(new AddKingdomGoldEvent(-K.Gold));
		Play.Frames(5);
		BanditHead head = new BanditHead();
		InventoryItem kept = new ViperWardItem();
		LootData loot = new LootData();
		loot.loot = new List<InventoryItem> { head, kept };
		// The loot total is the trophy's value plus 40 loose gold, and selling must add all of it.
		loot.goldTotal = head.Value + 40;
		// The loot has to be on the carrier before the Selling state reads it.
		Play.IC.LootData = loot;
		EventManager.AddEvent(new SetStateEvent(KingdomState.Selling));
		Play.Frames(30);
		Assert.Equal(head.Value + 40, K.Gold);
		Assert.True(K.MonsterTrophyValues.ContainsKey(typeof(BanditHead)));
		// Only the trophy is sold, so the other item stays as the one loot entry.
		Assert.Equal(new[] { kept }, Play.IC.LootData.loot);
		// Once selling is done, the kingdom moves on to the Building state.
		Assert.Equal(KingdomState.Building, K.CurrentState);
	}

	[Fact]
	public void LockerItemAndVetoAreKeptAndReachTheRun()
	{
		// The second batch puts a ViperWardItem in the locker, saves a hero and vetoes SwordItem
		// at index 0.
		Outpost("ktestsC7@mail",
			new GameEvent[] { new AddKingdomGoldEvent(1000), new BuildingUpgradeEvent(typeof(AdventurersGuild_lvl1)) },
			new GameEvent[] { new LockerAddEvent(typeof(ViperWardItem), 1), new SaveKingdomEvent("Hero", typeof(RealeaseOnLockerEvent)), new VetoItemEvent(typeof(SwordItem), 0) });
		BuildingBase guild = Building(typeof(AdventurersGuild_lvl2));
		// The guild's second slot is the locker.
		LockerSlot locker = Assert.IsType<LockerSlot>(guild.Slots[1]);
		Assert.IsType<ViperWardItem>(locker.Item);
		// The locker's cost is the item value rounded up to a whole ten. For example, a value of
		// 43 gives 4.3, then 5, so 50, while a value of 40 stays 40.
		Assert.Equal(Mathf.CeilToInt(locker.Item.Value / 10f) * 10, locker.Cost);
		Assert.Equal(typeof(SwordItem), K.VetoItems[0]);
		Choose();
		EventManager.AddEvent(new SetStateEvent(KingdomState.Preparation));
		EventManager.AddEvent(new AddPrepEvent(locker, guild));
		Play.Frames(10);
		KingdomObject kingdom = K;
		int gold = kingdom.Gold;
		EventManager.AddEvent(new GoPlayEvent());
		Assert.True(Play.Until(() => EngineHost.CurrentScene == "GameplayScene" && GameManager.player != null, 15f), Play.Screen());
		Assert.Contains(locker, Play.IC.Preparations);
		// Starting the run charges the locker's cost like any other preparation.
		Assert.Equal(gold - locker.Cost, kingdom.Gold);
	}
}
