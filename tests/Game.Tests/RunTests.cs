using System;
using System.Linq;
using System.Text.RegularExpressions;
using UnityEngine;
using Xunit;

public class RunTests
{

	/// <summary>
	/// Clicks the button whose label is the text key: the button under the label, or, when the label
	/// (a text longer than the button) starts left of it, the first button on its row right of where
	/// the label starts.
	/// </summary>
	static void ClickOverflowingLabel(string key)
	{
		string screen = Play.Screen();
		// The label's read-out position supplies its row (y) and the x from which to search.
		Match t = Regex.Match(screen, @"""" + Regex.Escape(key) + @""" at (\d+),(\d+)");
		Assert.True(t.Success, key + " not on screen:\n" + screen);
		int tx = int.Parse(t.Groups[1].Value), ty = int.Parse(t.Groups[2].Value);
		Match best = null;
		// Each button line gives its rect x0,y0 - x1,y1 and its click point; a button counts only
		// if its vertical span covers the label's y.
		foreach (Match m in Regex.Matches(screen, @"ButtonAttach\] rect (\d+),(\d+) - (\d+),(\d+) click (\d+),(\d+)"))
		{
			int x0 = int.Parse(m.Groups[1].Value), y0 = int.Parse(m.Groups[2].Value), y1 = int.Parse(m.Groups[4].Value);
			if (ty < y0 || ty > y1) continue;
			// A button whose horizontal span contains the label's start wins at once, and the
			// search stops.
			if (x0 <= tx && tx <= int.Parse(m.Groups[3].Value)) { best = m; break; }
			// Buttons that start at or left of the label without containing it are skipped. Of the
			// buttons to its right, the smallest x0 is kept. Example: label at x 300, buttons
			// spanning 250-280, 320-360 and 340-380; the first is skipped and 320 is kept.
			if (x0 <= tx) continue;
			if (best == null || x0 < int.Parse(best.Groups[1].Value)) best = m;
		}
		Assert.True(best != null, key + " has no button:\n" + screen);
		// Groups 5 and 6 are the chosen button's click point, not its rect.
		Play.Click(int.Parse(best.Groups[5].Value), int.Parse(best.Groups[6].Value));
		Play.Frames(20);
	}

	/// <summary>Damage past the player's health, as a trap or a hit deals it.</summary>
	static void Hurt()
	{
		// Health + 100 exceeds the current health by 100 whatever its value, so one event is
		// enough to kill unless game rules step in. The 60 frames let the death sequence show.
		EventManager.AddEvent(new PlayerNonCombatDamageEvent(Play.Player, Play.Player.Health + 100, false));
		Play.Frames(60);
	}

	/// <summary>Clicks away the bubble with the random death message.</summary>
	static void CloseDeathMessage()
	{
		// Matches any of messages 00 to 09; an empty match means no death bubble is up, and the
		// assertion prints the screen.
		string bubble = Regex.Match(Play.Screen(), @"DungeonDeath_Message0\d").Value;
		Assert.True(bubble != "", Play.Screen());
		Play.ClickText(bubble);
	}

	/// <summary>Clicks toasts away, as the player does.</summary>
	static void Dismiss()
	{
		// Clicks the fixed point 397,297 while any Toast_ or Advisor_ text is listed, at most ten
		// times, so a toast that never closes cannot hang the test.
		for (int i = 0; i < 10 && Regex.IsMatch(Play.Screen(), @"""(Toast_|Advisor_)[^""]*"" at \d+,\d+\n"); i++) Play.Click(397, 297);
	}

	[Fact]
	public void DeathShowsDeathPanelThenScoreScreenThenKingdom()
	{
		Play.StartLoggedIn("rtests1@mail");
		Play.EnterDungeon(new StartingDungeon01(), typeof(RaceHuman), typeof(ClassFighter));
		Assert.Equal("GameplayScene", EngineHost.CurrentScene);
		Assert.True(Play.IC.IsValueDungeon);
		// Puts 40 gold in the player's pocket, so the score data can show what happens to carried
		// gold.
		EventManager.AddEvent(new EarnGoldEvent(Play.Player, 40));
		Play.Frames(5);

		// The fighter's death protection turns the first death into 1 health.
		Hurt();
		Assert.Equal(1, Play.Player.Health);
		Assert.DoesNotContain("DungeonDeath_Button", Play.Screen());

		// The second lethal hit is the one that reaches the death panel.
		Hurt();
		Assert.Contains("DungeonDeath_Button", Play.Screen());
		CloseDeathMessage();
		Play.ClickText("DungeonDeath_Button");
		Assert.True(Play.Until(() => EngineHost.CurrentScene == "ScoringScene", 5f), Play.Screen() + Play.Crashes());
		Assert.False(Play.IC.ScoreData.survival);
		// the dead lose the gold they carried
		Assert.Equal(40, Play.IC.LootData.goldPocket);
		Assert.Equal(0, Play.IC.LootData.goldTotal);
		Assert.Empty(Play.IC.LootData.loot);
		Assert.True(Play.IC.ReturnedFromDungeon);

		// Gives the score screen 30 frames before its continue button is looked up.
		Play.Frames(30);
		Play.ClickText("UI_Continue");
		Play.BackInKingdom();
		Assert.Equal("", Play.Crashes());
	}

	[Fact]
	public void PuzzlePackCompletesWhenAllItsPuzzlesAreDoneAndKeepsItAfterLoad()
	{
		Play.StartLoggedIn("rtests2@mail");
		// Added twice; the Single below requires that a repeated add leaves only one StartPuzzles
		// pack.
		EventManager.AddEvent(new AddPuzzleEvent(typeof(StartPuzzles)));
		EventManager.AddEvent(new AddPuzzleEvent(typeof(StartPuzzles)));
		Play.Frames(5);
		PuzzleBase pack = Play.IC.Puzzles.Single(p => p is StartPuzzles);
		MapHandler map = (MapHandler)EventManager.GetHandlerByType(typeof(MapHandler));
		// The pot is noted before any completion so the pack's reward can be measured exactly.
		int pot = KingdomManager.kingdom.RewardPot.goldEarned;

		// Each finished puzzle run comes back as the kingdom load raises it: reward flag, then completion.
		foreach (PuzzleBase puzzle in pack.PuzzleList.Take(4))
		{
			// The flag is set before every event, so an unchanged pot after four completions comes
			// from the pack being incomplete, not from the flag being off.
			map.givePuzzleReward = true;
			EventManager.AddEvent(new SetPuzzleCompletionEvent(puzzle.Dungeon.GetType()));
			Play.Frames(3);
		}
		// Four of the pack's puzzles are complete but the pack is not; the fifth (index 4) follows
		// below.
		Assert.Equal(4, pack.PuzzleList.Count(p => p.IsComplete));
		Assert.False(pack.IsComplete);
		Assert.Equal(pot, KingdomManager.kingdom.RewardPot.goldEarned);

		// A run of the same puzzle again completes nothing new.
		map.givePuzzleReward = true;
		// Completing puzzle 0 a second time must not complete the pack or count twice.
		EventManager.AddEvent(new SetPuzzleCompletionEvent(pack.PuzzleList[0].Dungeon.GetType()));
		Play.Frames(3);
		Assert.False(pack.IsComplete);

		map.givePuzzleReward = true;
		EventManager.AddEvent(new SetPuzzleCompletionEvent(pack.PuzzleList[4].Dungeon.GetType()));
		Play.Frames(3);
		Assert.True(pack.IsComplete);
		// The reward is paid once, on the fifth completion; for example, a pot of 0 and a reward
		// of 50 must read 50.
		Assert.Equal(pot + pack.Reward, KingdomManager.kingdom.RewardPot.goldEarned);

		// Saved and loaded again: the completions are replayed from the save without paying again.
		EventManager.AddEvent(new SaveKingdomEvent(Play.IC.ProfileName, typeof(SetPuzzleCompletionEvent)));
		SaveLoadHandler saver = (SaveLoadHandler)EventManager.GetHandlerByType(typeof(SaveLoadHandler));
		Play.Frames(5);
		// Waits until no save is pending, so the reload below reads the finished save.
		Play.Until(() => saver.SavingNum <= 0, 10f);
		// Holding the old kingdom lets the wait tell a newly loaded kingdom from the old one still
		// in place.
		object before = KingdomManager.kingdom;
		EventManager.AddEvent(new RestartWithProfileEvent(Play.IC.ProfileName));
		Play.Until(() => KingdomManager.kingdom != before && KingdomManager.kingdom != null && !Play.IC.IsLoading, 10f);
		Play.Frames(30);
		// The replay must not produce a second pack.
		Assert.Single(Play.IC.Puzzles, p => p is StartPuzzles);
		PuzzleBase loaded = Play.IC.Puzzles.Single(p => p is StartPuzzles);
		Assert.True(loaded.IsComplete);
		Assert.All(loaded.PuzzleList, p => Assert.True(p.IsComplete));
		// The reloaded pot is 0, not pot + Reward, which shows that replaying the completions paid
		// nothing.
		Assert.Equal(0, KingdomManager.kingdom.RewardPot.goldEarned);
	}

	/// <summary>From a kingdom with the Explorers' Guild, opens it and plays the first start puzzle through its buttons.</summary>
	static void PlayFirstStartPuzzle(string user)
	{
		// One batch completes the advisor quest and spawns the Explorers' Guild, so the reloaded
		// kingdom already holds the guild.
		Play.AfterTutorial(user, new QuestCompleteEvent(typeof(AdvisorTutorialLiveFireQuest)), new BuildingSpawnEvent(typeof(ExplorerGuild)));
		// Dismiss runs before each label click in case toasts or advisor messages are listed on
		// screen.
		Dismiss();
		Play.ClickText("LayerButton_Explorers0");
		Dismiss();
		Play.ClickText("Puzzle_StartPack_Name");
		Play.ClickText("Puzzle_Start01_Name");
		Assert.True(Play.Until(() => EngineHost.CurrentScene == "GameplayScene" && GameManager.player != null, 15f), Play.Screen() + Play.Crashes());
		Play.Frames(30);
	}

	/// <summary>
	/// Single fails if the pack is missing or duplicated.
	/// </summary>
	static StartPuzzles StartPack() { return (StartPuzzles)Play.IC.Puzzles.Single(p => p is StartPuzzles); }

	[Fact]
	public void ExplorersGuildPuzzleWonLeadsBackToTheKingdomAndCompletesIt()
	{
		PlayFirstStartPuzzle("rtests3@mail");
		Assert.True(Play.IC.IsPuzzleDungeon);
		Assert.Equal(typeof(TutorialPuzzleDungeon01), Play.IC.Dungeon);
		// Same, not Equal: the run's current list must be the pack's own list instance.
		Assert.Same(StartPack().PuzzleList, Play.IC.CurrentPuzzleList);
		Assert.False(Play.IC.IsValueDungeon);
		// These 40 pocketed gold are what the zero goldTotal below is measured against.
		EventManager.AddEvent(new EarnGoldEvent(Play.Player, 40));
		Play.Frames(5);

		// The puzzle must hold exactly one PuzzleBoss01; 120 frames let the victory be processed.
		Play.Kill(Play.Enemies(e => e is PuzzleBoss01).Single(), 120);
		Assert.NotEmpty(EventManager.GetProcessessedEventsByType(typeof(DungeonVictoryEvent)));
		Play.ClickText("Puzzle_Dungeon_Leave");
		Play.BackInKingdom();
		Play.Frames(30);
		// a puzzle run's gold is worth nothing
		Assert.True(Play.IC.ScoreData.survival && Play.IC.ScoreData.victory);
		Assert.Equal(0, Play.IC.LootData.goldTotal);
		// Only the first puzzle is marked complete; the second and the pack are not.
		Assert.True(StartPack().PuzzleList[0].IsComplete);
		Assert.False(StartPack().PuzzleList[1].IsComplete);
		Assert.False(StartPack().IsComplete);
		Assert.Equal("", Play.Crashes());
	}

	[Fact]
	public void PuzzleDeathOffersRetryAndLeaveWithoutCompleting()
	{
		PlayFirstStartPuzzle("rtests4@mail");
		// A retry builds a new player object, so the wait below compares references to detect it.
		object firstPlayer = Play.Player;
		Hurt();
		// A puzzle death shows no death-panel button; retry and leave are reached through the
		// bubble instead.
		Assert.DoesNotContain("DungeonDeath_Button", Play.Screen());
		CloseDeathMessage();
		Play.ClickText("Puzzle_Dungeon_Retry");
		Assert.True(Play.Until(() => EngineHost.CurrentScene == "GameplayScene" && GameManager.player != null && GameManager.player != firstPlayer, 10f), Play.Screen() + Play.Crashes());
		Play.Frames(30);
		// The retried run starts at full health.
		Assert.Equal(Play.Player.HealthMax, Play.Player.Health);
		Assert.True(Play.IC.IsPuzzleDungeon);

		Hurt();
		CloseDeathMessage();
		Play.ClickText("Puzzle_Dungeon_Leave");
		Play.BackInKingdom();
		Play.Frames(30);
		// Leaving after a death completes nothing.
		Assert.False(StartPack().PuzzleList[0].IsComplete);
		Assert.Equal("", Play.Crashes());
	}


	/// <summary>Steps off the start cell onto a revealed free neighbour and back onto it, as the player clicks.</summary>
	static void StepOffAndBack()
	{
		int px = Play.Player.GridPosX, py = Play.Player.GridPosY;
		// Tries neighbours in dx-then-dy order from -1 and uses the first that is revealed, clear
		// and free of enemies and pickups; only x is asserted after each move.
		for (int dx = -1; dx <= 1; dx++) for (int dy = -1; dy <= 1; dy++)
			if ((dx != 0 || dy != 0) && Play.Grid.IsClear(px + dx, py + dy) && Play.Grid.IsRevealed(px + dx, py + dy) && !Play.Grid.IsEnemy(px + dx, py + dy) && !Play.Grid.HasPickups(px + dx, py + dy))
			{
				Play.ClickCell(px + dx, py + dy);
				Assert.Equal(px + dx, Play.Player.GridPosX);
				Play.ClickCell(px, py);
				Assert.Equal(px, Play.Player.GridPosX);
				return;
			}
		// Reached only if no neighbour qualified.
		Assert.Fail("no free neighbour");
	}

	[Fact]
	public void BossKillWinsAndTheExitLeadsToAScoreScreenWithoutRestart()
	{
		Play.StartLoggedIn("rtests5@mail");
		Play.EnterDungeon(new StartingDungeon01(), typeof(RaceHuman), typeof(ClassFighter));
		Assert.True(Play.IC.IsValueDungeon);
		// The player starts on the cell holding the single exit interaction.
		Assert.Single(Play.Grid.GetPickupList(Play.Player.GridPosX, Play.Player.GridPosY), p => p is DungeonExitInteraction);
		EventManager.AddEvent(new EarnGoldEvent(Play.Player, 40));
		Play.Frames(5);

		// Bosses() lists the enemy types the score counts as bosses, and each is killed with 120
		// frames to settle.
		foreach (EnemyBase boss in Play.Bosses())
			Play.Kill(boss, 120);
		Assert.True(Play.Score.scoreData.victory);
		Assert.NotEmpty(EventManager.GetProcessessedEventsByType(typeof(DungeonVictoryEvent)));

		// The player steps off the start cell, which holds the exit, and back on before the exit
		// button is clicked.
		StepOffAndBack();
		Play.ClickText("DungeonExit_Button");
		Assert.True(Play.Until(() => EngineHost.CurrentScene == "ScoringScene", 5f), Play.Screen() + Play.Crashes());
		Assert.True(Play.IC.ScoreData.survival && Play.IC.ScoreData.victory);
		Assert.Equal(40, Play.IC.LootData.goldPocket);
		// A survived run keeps the 40 carried, so the total is at least 40; other gold may add to
		// it.
		Assert.True(Play.IC.LootData.goldTotal >= 40);

		// a survived victory cannot be restarted
		Play.Frames(30);
		// On a survived victory the restart button must leave the scene unchanged and ask no Yes
		// confirmation.
		Play.ClickText("System_RestartRun");
		Play.Frames(30);
		Assert.Equal("ScoringScene", EngineHost.CurrentScene);
		Assert.DoesNotContain("\"Yes\"", Play.Screen());
		Play.ClickText("UI_Continue");
		Play.BackInKingdom();
		Assert.Equal("", Play.Crashes());
	}

	[Fact]
	public void SignpostShowsItsMessageAndStairsSwitchTheLevel()
	{
		Play.StartLoggedIn("rtests6@mail");
		Play.EnterDungeon(new StartingDungeon01(), typeof(RaceHuman), typeof(ClassFighter));
		GridLevel root = Play.Grid;
		int px = Play.Player.GridPosX, py = Play.Player.GridPosY;
		// a sign placed next to the player as the dungeon builders place theirs
		int sx = -1, sy = -1;
		// The sx < 0 guard keeps the first qualifying neighbour.
		for (int dx = -1; dx <= 1; dx++) for (int dy = -1; dy <= 1; dy++)
			if (sx < 0 && (dx != 0 || dy != 0) && Play.Grid.IsClear(px + dx, py + dy) && Play.Grid.IsRevealed(px + dx, py + dy) && !Play.Grid.HasPickups(px + dx, py + dy)) { sx = px + dx; sy = py + dy; }
		EventManager.AddEvent(new SignpostSpawnEvent(Play.Grid, new GridPos(sx, sy), "DungeonStarterHints_Blurb01"));
		Play.Frames(5);
		// The sign's message is hidden until the player steps onto its cell.
		Assert.DoesNotContain("DungeonStarterHints_Blurb01", Play.Screen());
		Play.ClickCell(sx, sy);
		Assert.Equal(sx, Play.Player.GridPosX);
		Assert.Equal(sy, Play.Player.GridPosY);
		Assert.Contains("DungeonStarterHints_Blurb01", Play.Screen());

		DungeonStairsInteraction stairs = null;
		// Scans the whole grid; ?? keeps the first stairs found.
		for (int x = 0; x < Play.Grid.xBlocks; x++) for (int y = 0; y < Play.Grid.yBlocks; y++)
			if (Play.Grid.HasPickups(x, y)) stairs = stairs ?? Play.Grid.GetPickupList(x, y).OfType<DungeonStairsInteraction>().FirstOrDefault();
		Assert.NotNull(stairs);
		// the stairs panel's button
		EventManager.AddEvent(new DungeonStairsEvent(stairs));
		Play.Frames(30);
		// The level has switched to the stairs' destination, with the player on its destination
		// cell.
		Assert.NotSame(root, Play.Grid);
		Assert.Same(stairs.destination, Play.Grid);
		Assert.Equal(stairs.destPos.x, Play.Player.GridPosX);
		Assert.Equal(stairs.destPos.y, Play.Player.GridPosY);
		Assert.Equal("", Play.Crashes());
	}

	/// <summary>
	/// After the tutorial, with a thieves' den, the given gold taken off, plays the starting dungeon with
	/// the den's 15-gold market prepared, choosing as the building buttons do.
	/// </summary>
	static void PlayWithMarketPrep(string user, int goldTaken)
	{
		// The gold is taken off the tutorial's 150. For example, taking 130 leaves 20, enough for
		// the 15-gold market with 5 left.
		Play.AfterTutorial(user, new QuestCompleteEvent(typeof(AdvisorTutorialLiveFireQuest)), new BuildingSpawnEvent(typeof(ThiefDen_lvl2)), new AddKingdomGoldEvent(-goldTaken));
		Dismiss();
		EventManager.AddEvent(new SetDungeonEvent(new StartingDungeon01(), string.Empty, false));
		EventManager.AddEvent(new RaceChoiceEvent(typeof(RaceHuman), "RaceHuman"));
		EventManager.AddEvent(new ClassChoiceEvent(typeof(ClassFighter), "ClassFighter"));
		Play.Frames(10);
		BuildingBase den = KingdomManager.kingdom.Buildings.Single(b => b is ThiefDen_lvl2);
		// Clicking the den's market slot makes it the current preparation, which is asserted next.
		EventManager.AddEvent(new ClickSlotEvent(den.Slots.OfType<ThiefDen_Market>().Single(), den, null));
		Play.Frames(10);
		Assert.IsType<ThiefDen_Market>(den.CurrentPrep);
		EventManager.AddEvent(new GoPlayEvent());
		Assert.True(Play.Until(() => EngineHost.CurrentScene == "GameplayScene" && GameManager.player != null, 15f), Play.Screen() + Play.Crashes());
		Play.Frames(30);
		// Starting the run charges the market: with nothing taken, 150 - 0 - 15 = 135 is saved.
		Assert.Equal(150 - goldTaken - 15, Play.IC.SaveData.KingdomGold);
	}

	static void RestartFromMenu()
	{
		// Opens the menu, picks restart and confirms with Yes.
		Play.ClickText("System_Menu");
		Play.ClickText("System_RestartRun");
		Play.ClickText("Yes");
	}

	[Fact]
	public void RestartFromTheMenuChargesThePreparationsAgainAndPlaysAnew()
	{
		PlayWithMarketPrep("rtests7@mail", 0);
		object firstPlayer = Play.Player;
		RestartFromMenu();
		Assert.True(Play.Until(() => EngineHost.CurrentScene == "GameplayScene" && GameManager.player != null && GameManager.player != firstPlayer, 10f), Play.Screen() + Play.Crashes());
		Play.Frames(30);
		// The restart charges the market again: 150 - 15 - 15 = 120.
		Assert.Equal(150 - 15 - 15, Play.IC.SaveData.KingdomGold);
		Assert.Contains(Play.IC.Preparations, p => p is ThiefDen_Market);
		// A menu restart is recorded as an escape in the run data.
		Assert.True(Play.IC.DungeonRunData.Escape);
		Assert.Equal("", Play.Crashes());
	}

	[Fact]
	public void RestartShortOfGoldWipesThePreparations()
	{
		PlayWithMarketPrep("rtests8@mail", 130);
		object firstPlayer = Play.Player;
		RestartFromMenu();
		Assert.True(Play.Until(() => EngineHost.CurrentScene == "GameplayScene" && GameManager.player != null && GameManager.player != firstPlayer, 10f), Play.Screen() + Play.Crashes());
		Play.Frames(30);
		// With 130 taken, the run started with 5 gold, too little for a second 15-gold market. The
		// gold stays 5 and the preparations shrink to a single PotionSlot.
		Assert.Equal(5, Play.IC.SaveData.KingdomGold);
		Assert.IsType<PotionSlot>(Assert.Single(Play.IC.Preparations));
		Assert.Equal("", Play.Crashes());
	}

	[Fact]
	public void WorshipAtAnAltarEarnsPietyThatBuysABoon()
	{
		Play.StartLoggedIn("rtests9@mail");
		Play.EnterDungeon(new StartingDungeon01(), typeof(RaceHuman), typeof(ClassFighter));
		// The altar needs a revealed neighbour holding nothing.
		GridPos g = Play.FreeNeighbour();
		// an altar placed as the dungeon builder places them
		EventManager.AddEvent(new AltarSpawnEvent(Play.Grid, g, new GodTaurog()));
		Play.Frames(5);
		Play.ClickCell(g.x, g.y);
		Assert.Contains("GodName_Taurog", Play.Screen());
		// Worship is clicked twice; afterwards Taurog is the current god and the piety is still 0.
		Play.ClickText("God_Worship");
		Play.ClickText("God_Worship");
		GodHandler gods = (GodHandler)EventManager.GetHandlerByType(typeof(GodHandler));
		Assert.IsType<GodTaurog>(gods.currentGod);
		Assert.Equal(0, Play.Player.Piety);
		int mana = Play.Player.ManaMax;

		// a boon the piety does not cover is not granted
		Play.ClickText("GodBoon_Taurog_Blade_Name");
		// ManaMax is the measure because the boon, once granted, lowers it by one.
		Assert.Equal(mana, Play.Player.ManaMax);
		Play.ClickText("God_Leave");
		Assert.DoesNotContain("GodBoon_Taurog_Blade_Name", Play.Screen());

		// Kills up to six non-boss enemies to earn piety; at least 20 is required.
		foreach (EnemyBase e in Play.Enemies(e => !(e is EnemyBoss)).Take(6)) Play.Kill(e, 120);
		int piety = Play.Player.Piety;
		Assert.True(piety >= 20, "piety " + piety);

		// Control opens the god menu
		EngineHost.SetKey(KeyCode.LeftControl, true);
		Play.Frames(3);
		Play.ClickText("GodBoon_Taurog_Blade_Name");
		EngineHost.SetKey(KeyCode.LeftControl, false);
		Play.Frames(10);
		// The boon costs 20 piety and 1 max mana; for example, piety 26 becomes 6.
		Assert.Equal(piety - 20, Play.Player.Piety);
		Assert.Equal(mana - 1, Play.Player.ManaMax);
		Assert.Equal("", Play.Crashes());
	}

	[Fact]
	public void LiveFireTutorialScriptsDeathAndReturnsToTheKingdomWithItsQuestDone()
	{
		Play.StartLoggedIn("rtests10@mail");
		var log = new System.Text.StringBuilder();
		// Captures log lines so the end of the test can search them for exceptions; the sink is
		// cleared before that check.
		EngineHost.LogSink = s => log.AppendLine(s);
		Play.EnterDungeon(new TutorialDungeonLiveFire(), typeof(RaceHuman), typeof(ClassTutorialFighter));
		// the script's first move hurts the player down to 1 health (revealing regenerates some)
		GridPos g = Play.FreeNeighbour();
		Play.ClickCell(g.x, g.y);
		// Damage of HealthMax - 1 taken at full health leaves 1.
		Assert.Contains(EventManager.GetProcessessedEventsByType(typeof(PlayerNonCombatDamageEvent)), e => ((PlayerNonCombatDamageEvent)e).damage == Play.Player.HealthMax - 1);
		Assert.True(Play.Player.Health < Play.Player.HealthMax, "health " + Play.Player.Health);

		// its death bubble replaces the death panel
		object firstPlayer = Play.Player;
		Hurt();
		string screen = Play.Screen();
		Assert.DoesNotContain("DungeonDeath_Button", screen);
		Assert.Contains("Tutorial_OldTutorialButton", screen);
		// The retry label is wider than its button, so the button is found by row and position.
		ClickOverflowingLabel("System_Button_Retry");
		Assert.True(Play.Until(() => EngineHost.CurrentScene == "GameplayScene" && GameManager.player != null && GameManager.player != firstPlayer, 10f), Play.Screen() + Play.Crashes());
		Play.Frames(30);
		Assert.Equal(typeof(TutorialDungeonLiveFire), Play.IC.Dungeon);

		// the tutorial refuses a restart from the menu
		object player = Play.Player;
		// The menu restart is refused with a deny message, the same player and no Yes prompt.
		Play.ClickText("System_Menu");
		Play.ClickText("System_RestartRun");
		Play.Frames(30);
		Assert.Contains("System_SurrenderDeny", Play.Screen());
		Assert.Same(player, Play.Player);
		Assert.DoesNotContain("\"Yes\"", Play.Screen());
		// Clicks the usual dismiss point to close the deny message.
		Play.Click(397, 297);
		Play.Frames(10);

		foreach (EnemyBase boss in Play.Bosses())
			Play.Kill(boss, 120);
		Assert.True(Play.Score.scoreData.victory);
		// the boss exit panel's button
		EventManager.AddEvent(new DungeonExitEvent());
		Play.Frames(30);
		Play.ClickText("Tutorial_PlayTutorialButton");
		Play.BackInKingdom();
		Play.Frames(30);
		Assert.True(Play.IC.DungeonRunData.Victory);
		// Winning the tutorial completes its quest in the kingdom.
		Assert.Contains(typeof(TutorialLiveFireQuest), KingdomManager.questManager.CompleteQuests);
		Assert.Equal("", Play.Crashes());
		EngineHost.LogSink = null;
		// Runs after LogSink is cleared, so the captured text covers only the run.
		Assert.DoesNotContain("Exception", log.ToString());
	}

	[Fact]
	public void RetireFromTheMenuLeavesAsADefeat()
	{
		Play.StartLoggedIn("rtests11@mail");
		Play.EnterDungeon(new StartingDungeon01(), typeof(RaceHuman), typeof(ClassFighter));
		Play.ClickText("System_Menu");
		// Surrender alone does not leave the scene; the Yes below does.
		Play.ClickText("System_Surrender");
		Assert.Equal("GameplayScene", EngineHost.CurrentScene);
		Play.ClickText("Yes");
		Assert.True(Play.Until(() => EngineHost.CurrentScene == "ScoringScene", 5f), Play.Screen() + Play.Crashes());
		// Retiring counts as not surviving and keeps no loot.
		Assert.False(Play.IC.ScoreData.survival);
		Assert.Empty(Play.IC.LootData.loot);
		Assert.Equal("", Play.Crashes());
	}

	[Fact]
	public void RestartOnTheScoreScreenSavesAndPlaysTheDungeonAgain()
	{
		PlayWithMarketPrep("rtests12@mail", 0);
		// Two lethal hits, because the fighter survives the first one.
		Hurt();
		Hurt();
		CloseDeathMessage();
		Play.ClickText("DungeonDeath_Button");
		Assert.True(Play.Until(() => EngineHost.CurrentScene == "ScoringScene", 5f), Play.Screen() + Play.Crashes());
		Play.Frames(30);
		// Restarting from the score screen goes straight to gameplay with no confirmation and
		// charges the market again: 150 - 15 - 15 = 120.
		Play.ClickText("System_RestartRun");
		Assert.True(Play.Until(() => EngineHost.CurrentScene == "GameplayScene" && GameManager.player != null, 10f), Play.Screen() + Play.Crashes());
		Play.Frames(30);
		Assert.Equal(typeof(StartingDungeon01), Play.IC.Dungeon);
		Assert.Equal(150 - 15 - 15, Play.IC.SaveData.KingdomGold);
		Assert.Equal("", Play.Crashes());
	}

	[Fact]
	public void OldTutorialTalksThroughTheFirstFightAndLeavesToTheKingdom()
	{
		Play.StartLoggedIn("rtests13@mail");
		Play.EnterDungeon(new TutorialDungeon01(), typeof(RaceHuman), typeof(ClassTutorialFighter));
		// The old tutorial registers its own handler for the run.
		Assert.NotNull(EventManager.GetHandlerByType(typeof(Tutorial01Handler)));
		Play.ClickText("DungeonTutorial_Sign000");
		Assert.DoesNotContain("DungeonTutorial_Sign000", Play.Screen());

		// walking along the glows reveals the first enemy, which the script explains
		int y = Play.Player.GridPosY;
		// Walks right along the player's row one cell at a time. It stops when Sign002 shows, at
		// the grid edge, or before a cell holding an enemy; each step asserts the move.
		for (int x = Play.Player.GridPosX + 1; !Play.Screen().Contains("DungeonTutorial_Sign002") && x < Play.Grid.xBlocks && !Play.Grid.IsEnemy(x, y); x++)
		{
			Play.ClickCell(x, y);
			Assert.Equal(x, Play.Player.GridPosX);
			// the first glow holds a sign: read it and click on
			if (Play.Screen().Contains("\"Signpost_Read\"")) { Play.ClickText("Signpost_Read"); Play.Click(397, 297); }
		}
		Assert.Contains("DungeonTutorial_Sign002", Play.Screen());
		Play.ClickText("DungeonTutorial_Sign002");
		// Picks the first revealed enemy within one cell of the player in both axes.
		EnemyBase first = Play.Enemies(e => Play.Grid.IsRevealed(e.GridPosX, e.GridPosY) && Math.Abs(e.GridPosX - Play.Player.GridPosX) <= 1 && Math.Abs(e.GridPosY - Play.Player.GridPosY) <= 1).First();
		Play.Kill(first, 120);
		Assert.Contains("DungeonTutorial_Sign003", Play.Screen());

		// the exit panel's button: a tutorial run goes straight back to the kingdom
		EventManager.AddEvent(new DungeonExitEvent());
		Play.BackInKingdom();
		// The run data records the tutorial dungeon's type.
		Assert.Equal(typeof(TutorialDungeon01), Play.IC.DungeonRunData.DungeonType.Type);
		Assert.Equal("", Play.Crashes());
	}
}
