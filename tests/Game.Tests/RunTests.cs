using System;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using UnityEngine;
using Xunit;

public class RunTests
{
	static GridLevel Grid { get { return GameManager.gridManager.CurrentGrid; } }
	static PlayerObject Player { get { return GameManager.player; } }
	static InfoCarrier IC { get { return InfoCarrier.GetInfoCarrier(); } }

	/// <summary>Clicks the clickable that shows the text key, or else the text's own point.</summary>
	static void ClickText(string key)
	{
		string screen = Play.Screen();
		Match m = Regex.Match(screen, @"click (\d+),(\d+) z [-\d.]+ texts[^\n]*""" + Regex.Escape(key) + @"""");
		if (!m.Success) m = Regex.Match(screen, @"""" + Regex.Escape(key) + @"""[^\n]* click (\d+),(\d+)");
		if (!m.Success) m = Regex.Match(screen, @"""" + Regex.Escape(key) + @""" at (\d+),(\d+)");
		Assert.True(m.Success, key + " not on screen:\n" + screen);
		Play.Click(int.Parse(m.Groups[1].Value), int.Parse(m.Groups[2].Value));
		Play.Frames(20);
	}

	/// <summary>
	/// Clicks the button whose label is the text key: the button under the label, or, when the label
	/// (a text longer than the button) starts left of it, the first button on its row right of where
	/// the label starts.
	/// </summary>
	static void ClickOverflowingLabel(string key)
	{
		string screen = Play.Screen();
		Match t = Regex.Match(screen, @"""" + Regex.Escape(key) + @""" at (\d+),(\d+)");
		Assert.True(t.Success, key + " not on screen:\n" + screen);
		int tx = int.Parse(t.Groups[1].Value), ty = int.Parse(t.Groups[2].Value);
		Match best = null;
		foreach (Match m in Regex.Matches(screen, @"ButtonAttach\] rect (\d+),(\d+) - (\d+),(\d+) click (\d+),(\d+)"))
		{
			int x0 = int.Parse(m.Groups[1].Value), y0 = int.Parse(m.Groups[2].Value), y1 = int.Parse(m.Groups[4].Value);
			if (ty < y0 || ty > y1) continue;
			if (x0 <= tx && tx <= int.Parse(m.Groups[3].Value)) { best = m; break; }
			if (x0 <= tx) continue;
			if (best == null || x0 < int.Parse(best.Groups[1].Value)) best = m;
		}
		Assert.True(best != null, key + " has no button:\n" + screen);
		Play.Click(int.Parse(best.Groups[5].Value), int.Parse(best.Groups[6].Value));
		Play.Frames(20);
	}

	static void ClickCell(int gx, int gy)
	{
		Vector3 o = Grid.transform.position;
		Play.Click(30f * (o.x + gx + 0.5f) - 0.2f, 30f * (o.y + gy + 0.5f) + 0.9f);
	}

	static string Crashes()
	{
		string ev = Path.Combine(Play.DataDir, "Server", "stats", "events.txt");
		return File.Exists(ev) ? string.Join("\n", File.ReadAllLines(ev).Where(l => l.Contains("Crash"))) : "";
	}

	/// <summary>Damage past the player's health, as a trap or a hit deals it.</summary>
	static void Hurt()
	{
		EventManager.AddEvent(new PlayerNonCombatDamageEvent(Player, Player.Health + 100, false));
		Play.Frames(60);
	}

	/// <summary>Clicks away the bubble with the random death message.</summary>
	static void CloseDeathMessage()
	{
		string bubble = Regex.Match(Play.Screen(), @"DungeonDeath_Message0\d").Value;
		Assert.True(bubble != "", Play.Screen());
		ClickText(bubble);
	}

	/// <summary>A spell hit that kills the enemy, as a cast glyph deals it.</summary>
	static void Kill(EnemyBase enemy)
	{
		EventManager.AddEvent(new PlayerDealSpellDamageEvent(Player, enemy, enemy.Health + 1000, false, new AttackInfoObject(Player, enemy)));
		Play.Frames(120);
	}

	static System.Collections.Generic.List<EnemyBase> Enemies(Func<EnemyBase, bool> which)
	{
		var list = new System.Collections.Generic.List<EnemyBase>();
		for (int x = 0; x < Grid.xBlocks; x++) for (int y = 0; y < Grid.yBlocks; y++)
			if (Grid.IsEnemy(x, y) && which(Grid.GetEnemy(x, y))) list.Add(Grid.GetEnemy(x, y));
		return list;
	}

	/// <summary>A new profile's kingdom as it is after the live-fire tutorial run (the events given also applied), saved and loaded again.</summary>
	static void Kingdom(string user, params GameEvent[] events)
	{
		Play.StartLoggedIn(user);
		EventManager.AddEvent(new QuestCompleteEvent(typeof(TutorialLiveFireQuest)));
		foreach (GameEvent e in events) EventManager.AddEvent(e);
		SaveLoadHandler saver = (SaveLoadHandler)EventManager.GetHandlerByType(typeof(SaveLoadHandler));
		Play.Frames(5);
		Play.Until(() => saver.SavingNum <= 0, 10f);
		object before = KingdomManager.kingdom;
		EventManager.AddEvent(new RestartWithProfileEvent(IC.ProfileName));
		Play.Until(() => KingdomManager.kingdom != before && KingdomManager.kingdom != null && !IC.IsLoading, 10f);
		Play.Frames(30);
		if (SplashPanel.PanelInstance != null) EventManager.AddEvent(new UIClosePanelEvent(SplashPanel.PanelInstance));
		Play.Frames(30);
	}

	/// <summary>Clicks toasts away, as the player does.</summary>
	static void Dismiss()
	{
		for (int i = 0; i < 10 && Regex.IsMatch(Play.Screen(), @"""(Toast_|Advisor_)[^""]*"" at \d+,\d+\n"); i++) Play.Click(397, 297);
	}

	[Fact]
	public void DeathShowsDeathPanelThenScoreScreenThenKingdom()
	{
		Play.StartLoggedIn("rtests1@mail");
		Play.EnterDungeon(new StartingDungeon01(), typeof(RaceHuman), typeof(ClassFighter));
		Assert.Equal("GameplayScene", EngineHost.CurrentScene);
		Assert.True(IC.IsValueDungeon);
		EventManager.AddEvent(new EarnGoldEvent(Player, 40));
		Play.Frames(5);

		// The fighter's death protection turns the first death into 1 health.
		Hurt();
		Assert.Equal(1, Player.Health);
		Assert.DoesNotContain("DungeonDeath_Button", Play.Screen());

		Hurt();
		Assert.Contains("DungeonDeath_Button", Play.Screen());
		CloseDeathMessage();
		ClickText("DungeonDeath_Button");
		Assert.True(Play.Until(() => EngineHost.CurrentScene == "ScoringScene", 5f), Play.Screen() + Crashes());
		Assert.False(IC.ScoreData.survival);
		// the dead lose the gold they carried
		Assert.Equal(40, IC.LootData.goldPocket);
		Assert.Equal(0, IC.LootData.goldTotal);
		Assert.Empty(IC.LootData.loot);
		Assert.True(IC.ReturnedFromDungeon);

		Play.Frames(30);
		ClickText("UI_Continue");
		Assert.True(Play.Until(() => EngineHost.CurrentScene == "KingdomScene" && KingdomManager.kingdom != null && !IC.ReturnedFromDungeon, 10f), Play.Screen() + Crashes());
		Assert.Equal("", Crashes());
	}

	[Fact]
	public void PuzzlePackCompletesWhenAllItsPuzzlesAreDoneAndKeepsItAfterLoad()
	{
		Play.StartLoggedIn("rtests2@mail");
		EventManager.AddEvent(new AddPuzzleEvent(typeof(StartPuzzles)));
		EventManager.AddEvent(new AddPuzzleEvent(typeof(StartPuzzles)));
		Play.Frames(5);
		PuzzleBase pack = IC.Puzzles.Single(p => p is StartPuzzles);
		MapHandler map = (MapHandler)EventManager.GetHandlerByType(typeof(MapHandler));
		int pot = KingdomManager.kingdom.RewardPot.goldEarned;

		// Each finished puzzle run comes back as the kingdom load raises it: reward flag, then completion.
		foreach (PuzzleBase puzzle in pack.PuzzleList.Take(4))
		{
			map.givePuzzleReward = true;
			EventManager.AddEvent(new SetPuzzleCompletionEvent(puzzle.Dungeon.GetType()));
			Play.Frames(3);
		}
		Assert.Equal(4, pack.PuzzleList.Count(p => p.IsComplete));
		Assert.False(pack.IsComplete);
		Assert.Equal(pot, KingdomManager.kingdom.RewardPot.goldEarned);

		// A run of the same puzzle again completes nothing new.
		map.givePuzzleReward = true;
		EventManager.AddEvent(new SetPuzzleCompletionEvent(pack.PuzzleList[0].Dungeon.GetType()));
		Play.Frames(3);
		Assert.False(pack.IsComplete);

		map.givePuzzleReward = true;
		EventManager.AddEvent(new SetPuzzleCompletionEvent(pack.PuzzleList[4].Dungeon.GetType()));
		Play.Frames(3);
		Assert.True(pack.IsComplete);
		Assert.Equal(pot + pack.Reward, KingdomManager.kingdom.RewardPot.goldEarned);

		// Saved and loaded again: the completions are replayed from the save without paying again.
		EventManager.AddEvent(new SaveKingdomEvent(IC.ProfileName, typeof(SetPuzzleCompletionEvent)));
		SaveLoadHandler saver = (SaveLoadHandler)EventManager.GetHandlerByType(typeof(SaveLoadHandler));
		Play.Frames(5);
		Play.Until(() => saver.SavingNum <= 0, 10f);
		object before = KingdomManager.kingdom;
		EventManager.AddEvent(new RestartWithProfileEvent(IC.ProfileName));
		Play.Until(() => KingdomManager.kingdom != before && KingdomManager.kingdom != null && !IC.IsLoading, 10f);
		Play.Frames(30);
		Assert.Single(IC.Puzzles, p => p is StartPuzzles);
		PuzzleBase loaded = IC.Puzzles.Single(p => p is StartPuzzles);
		Assert.True(loaded.IsComplete);
		Assert.All(loaded.PuzzleList, p => Assert.True(p.IsComplete));
		Assert.Equal(0, KingdomManager.kingdom.RewardPot.goldEarned);
	}

	/// <summary>From a kingdom with the Explorers' Guild, opens it and plays the first start puzzle through its buttons.</summary>
	static void PlayFirstStartPuzzle(string user)
	{
		Kingdom(user, new QuestCompleteEvent(typeof(AdvisorTutorialLiveFireQuest)), new BuildingSpawnEvent(typeof(ExplorerGuild)));
		Dismiss();
		ClickText("LayerButton_Explorers0");
		Dismiss();
		ClickText("Puzzle_StartPack_Name");
		ClickText("Puzzle_Start01_Name");
		Assert.True(Play.Until(() => EngineHost.CurrentScene == "GameplayScene" && GameManager.player != null, 15f), Play.Screen() + Crashes());
		Play.Frames(30);
	}

	static StartPuzzles StartPack() { return (StartPuzzles)IC.Puzzles.Single(p => p is StartPuzzles); }

	[Fact]
	public void ExplorersGuildPuzzleWonLeadsBackToTheKingdomAndCompletesIt()
	{
		PlayFirstStartPuzzle("rtests3@mail");
		Assert.True(IC.IsPuzzleDungeon);
		Assert.Equal(typeof(TutorialPuzzleDungeon01), IC.Dungeon);
		Assert.Same(StartPack().PuzzleList, IC.CurrentPuzzleList);
		Assert.False(IC.IsValueDungeon);
		EventManager.AddEvent(new EarnGoldEvent(Player, 40));
		Play.Frames(5);

		Kill(Enemies(e => e is PuzzleBoss01).Single());
		Assert.NotEmpty(EventManager.GetProcessessedEventsByType(typeof(DungeonVictoryEvent)));
		ClickText("Puzzle_Dungeon_Leave");
		Assert.True(Play.Until(() => EngineHost.CurrentScene == "KingdomScene" && KingdomManager.kingdom != null && !IC.IsLoading, 10f), Play.Screen() + Crashes());
		Play.Frames(30);
		// a puzzle run's gold is worth nothing
		Assert.True(IC.ScoreData.survival && IC.ScoreData.victory);
		Assert.Equal(0, IC.LootData.goldTotal);
		Assert.True(StartPack().PuzzleList[0].IsComplete);
		Assert.False(StartPack().PuzzleList[1].IsComplete);
		Assert.False(StartPack().IsComplete);
		Assert.Equal("", Crashes());
	}

	[Fact]
	public void PuzzleDeathOffersRetryAndLeaveWithoutCompleting()
	{
		PlayFirstStartPuzzle("rtests4@mail");
		object firstPlayer = Player;
		Hurt();
		Assert.DoesNotContain("DungeonDeath_Button", Play.Screen());
		CloseDeathMessage();
		ClickText("Puzzle_Dungeon_Retry");
		Assert.True(Play.Until(() => EngineHost.CurrentScene == "GameplayScene" && GameManager.player != null && GameManager.player != firstPlayer, 10f), Play.Screen() + Crashes());
		Play.Frames(30);
		Assert.Equal(Player.HealthMax, Player.Health);
		Assert.True(IC.IsPuzzleDungeon);

		Hurt();
		CloseDeathMessage();
		ClickText("Puzzle_Dungeon_Leave");
		Assert.True(Play.Until(() => EngineHost.CurrentScene == "KingdomScene" && KingdomManager.kingdom != null && !IC.IsLoading, 10f), Play.Screen() + Crashes());
		Play.Frames(30);
		Assert.False(StartPack().PuzzleList[0].IsComplete);
		Assert.Equal("", Crashes());
	}

	static ScoreHandler Score { get { return (ScoreHandler)EventManager.GetHandlerByType(typeof(ScoreHandler)); } }

	/// <summary>Steps off the start cell onto a revealed free neighbour and back onto it, as the player clicks.</summary>
	static void StepOffAndBack()
	{
		int px = Player.GridPosX, py = Player.GridPosY;
		for (int dx = -1; dx <= 1; dx++) for (int dy = -1; dy <= 1; dy++)
			if ((dx != 0 || dy != 0) && Grid.IsClear(px + dx, py + dy) && Grid.IsRevealed(px + dx, py + dy) && !Grid.IsEnemy(px + dx, py + dy) && !Grid.HasPickups(px + dx, py + dy))
			{
				ClickCell(px + dx, py + dy);
				Assert.Equal(px + dx, Player.GridPosX);
				ClickCell(px, py);
				Assert.Equal(px, Player.GridPosX);
				return;
			}
		Assert.Fail("no free neighbour");
	}

	[Fact]
	public void BossKillWinsAndTheExitLeadsToAScoreScreenWithoutRestart()
	{
		Play.StartLoggedIn("rtests5@mail");
		Play.EnterDungeon(new StartingDungeon01(), typeof(RaceHuman), typeof(ClassFighter));
		Assert.True(IC.IsValueDungeon);
		Assert.Single(Grid.GetPickupList(Player.GridPosX, Player.GridPosY), p => p is DungeonExitInteraction);
		EventManager.AddEvent(new EarnGoldEvent(Player, 40));
		Play.Frames(5);

		foreach (EnemyBase boss in Enemies(e => Score.scoreData.bossList.Contains(e.GetType())))
			Kill(boss);
		Assert.True(Score.scoreData.victory);
		Assert.NotEmpty(EventManager.GetProcessessedEventsByType(typeof(DungeonVictoryEvent)));

		StepOffAndBack();
		ClickText("DungeonExit_Button");
		Assert.True(Play.Until(() => EngineHost.CurrentScene == "ScoringScene", 5f), Play.Screen() + Crashes());
		Assert.True(IC.ScoreData.survival && IC.ScoreData.victory);
		Assert.Equal(40, IC.LootData.goldPocket);
		Assert.True(IC.LootData.goldTotal >= 40);

		// a survived victory cannot be restarted
		Play.Frames(30);
		ClickText("System_RestartRun");
		Play.Frames(30);
		Assert.Equal("ScoringScene", EngineHost.CurrentScene);
		Assert.DoesNotContain("\"Yes\"", Play.Screen());
		ClickText("UI_Continue");
		Assert.True(Play.Until(() => EngineHost.CurrentScene == "KingdomScene" && KingdomManager.kingdom != null && !IC.ReturnedFromDungeon, 10f), Play.Screen() + Crashes());
		Assert.Equal("", Crashes());
	}

	[Fact]
	public void SignpostShowsItsMessageAndStairsSwitchTheLevel()
	{
		Play.StartLoggedIn("rtests6@mail");
		Play.EnterDungeon(new StartingDungeon01(), typeof(RaceHuman), typeof(ClassFighter));
		GridLevel root = Grid;
		int px = Player.GridPosX, py = Player.GridPosY;
		// a sign placed next to the player as the dungeon builders place theirs
		int sx = -1, sy = -1;
		for (int dx = -1; dx <= 1; dx++) for (int dy = -1; dy <= 1; dy++)
			if (sx < 0 && (dx != 0 || dy != 0) && Grid.IsClear(px + dx, py + dy) && Grid.IsRevealed(px + dx, py + dy) && !Grid.HasPickups(px + dx, py + dy)) { sx = px + dx; sy = py + dy; }
		EventManager.AddEvent(new SignpostSpawnEvent(Grid, new GridPos(sx, sy), "DungeonStarterHints_Blurb01"));
		Play.Frames(5);
		Assert.DoesNotContain("DungeonStarterHints_Blurb01", Play.Screen());
		ClickCell(sx, sy);
		Assert.Equal(sx, Player.GridPosX);
		Assert.Equal(sy, Player.GridPosY);
		Assert.Contains("DungeonStarterHints_Blurb01", Play.Screen());

		DungeonStairsInteraction stairs = null;
		for (int x = 0; x < Grid.xBlocks; x++) for (int y = 0; y < Grid.yBlocks; y++)
			if (Grid.HasPickups(x, y)) stairs = stairs ?? Grid.GetPickupList(x, y).OfType<DungeonStairsInteraction>().FirstOrDefault();
		Assert.NotNull(stairs);
		// the stairs panel's button
		EventManager.AddEvent(new DungeonStairsEvent(stairs));
		Play.Frames(30);
		Assert.NotSame(root, Grid);
		Assert.Same(stairs.destination, Grid);
		Assert.Equal(stairs.destPos.x, Player.GridPosX);
		Assert.Equal(stairs.destPos.y, Player.GridPosY);
		Assert.Equal("", Crashes());
	}

	/// <summary>
	/// After the tutorial, with a thieves' den, the given gold taken off, plays the starting dungeon with
	/// the den's 15-gold market prepared, choosing as the building buttons do.
	/// </summary>
	static void PlayWithMarketPrep(string user, int goldTaken)
	{
		Kingdom(user, new QuestCompleteEvent(typeof(AdvisorTutorialLiveFireQuest)), new BuildingSpawnEvent(typeof(ThiefDen_lvl2)), new AddKingdomGoldEvent(-goldTaken));
		Dismiss();
		EventManager.AddEvent(new SetDungeonEvent(new StartingDungeon01(), string.Empty, false));
		EventManager.AddEvent(new RaceChoiceEvent(typeof(RaceHuman), "RaceHuman"));
		EventManager.AddEvent(new ClassChoiceEvent(typeof(ClassFighter), "ClassFighter"));
		Play.Frames(10);
		BuildingBase den = KingdomManager.kingdom.Buildings.Single(b => b is ThiefDen_lvl2);
		EventManager.AddEvent(new ClickSlotEvent(den.Slots.OfType<ThiefDen_Market>().Single(), den, null));
		Play.Frames(10);
		Assert.IsType<ThiefDen_Market>(den.CurrentPrep);
		EventManager.AddEvent(new GoPlayEvent());
		Assert.True(Play.Until(() => EngineHost.CurrentScene == "GameplayScene" && GameManager.player != null, 15f), Play.Screen() + Crashes());
		Play.Frames(30);
		Assert.Equal(150 - goldTaken - 15, IC.SaveData.KingdomGold);
	}

	static void RestartFromMenu()
	{
		ClickText("System_Menu");
		ClickText("System_RestartRun");
		ClickText("Yes");
	}

	[Fact]
	public void RestartFromTheMenuChargesThePreparationsAgainAndPlaysAnew()
	{
		PlayWithMarketPrep("rtests7@mail", 0);
		object firstPlayer = Player;
		RestartFromMenu();
		Assert.True(Play.Until(() => EngineHost.CurrentScene == "GameplayScene" && GameManager.player != null && GameManager.player != firstPlayer, 10f), Play.Screen() + Crashes());
		Play.Frames(30);
		Assert.Equal(150 - 15 - 15, IC.SaveData.KingdomGold);
		Assert.Contains(IC.Preparations, p => p is ThiefDen_Market);
		Assert.True(IC.DungeonRunData.Escape);
		Assert.Equal("", Crashes());
	}

	[Fact]
	public void RestartShortOfGoldWipesThePreparations()
	{
		PlayWithMarketPrep("rtests8@mail", 130);
		object firstPlayer = Player;
		RestartFromMenu();
		Assert.True(Play.Until(() => EngineHost.CurrentScene == "GameplayScene" && GameManager.player != null && GameManager.player != firstPlayer, 10f), Play.Screen() + Crashes());
		Play.Frames(30);
		Assert.Equal(5, IC.SaveData.KingdomGold);
		Assert.IsType<PotionSlot>(Assert.Single(IC.Preparations));
		Assert.Equal("", Crashes());
	}

	static GridPos FreeNeighbour()
	{
		int px = Player.GridPosX, py = Player.GridPosY;
		for (int dx = -1; dx <= 1; dx++) for (int dy = -1; dy <= 1; dy++)
			if ((dx != 0 || dy != 0) && Grid.IsClear(px + dx, py + dy) && Grid.IsRevealed(px + dx, py + dy) && !Grid.IsEnemy(px + dx, py + dy) && !Grid.HasPickups(px + dx, py + dy))
				return new GridPos(px + dx, py + dy);
		Assert.Fail("no free neighbour");
		return null;
	}

	[Fact]
	public void WorshipAtAnAltarEarnsPietyThatBuysABoon()
	{
		Play.StartLoggedIn("rtests9@mail");
		Play.EnterDungeon(new StartingDungeon01(), typeof(RaceHuman), typeof(ClassFighter));
		GridPos g = FreeNeighbour();
		// an altar placed as the dungeon builder places them
		EventManager.AddEvent(new AltarSpawnEvent(Grid, g, new GodTaurog()));
		Play.Frames(5);
		ClickCell(g.x, g.y);
		Assert.Contains("GodName_Taurog", Play.Screen());
		ClickText("God_Worship");
		ClickText("God_Worship");
		GodHandler gods = (GodHandler)EventManager.GetHandlerByType(typeof(GodHandler));
		Assert.IsType<GodTaurog>(gods.currentGod);
		Assert.Equal(0, Player.Piety);
		int mana = Player.ManaMax;

		// a boon the piety does not cover is not granted
		ClickText("GodBoon_Taurog_Blade_Name");
		Assert.Equal(mana, Player.ManaMax);
		ClickText("God_Leave");
		Assert.DoesNotContain("GodBoon_Taurog_Blade_Name", Play.Screen());

		foreach (EnemyBase e in Enemies(e => !(e is EnemyBoss)).Take(6)) Kill(e);
		int piety = Player.Piety;
		Assert.True(piety >= 20, "piety " + piety);

		// Control opens the god menu
		EngineHost.SetKey(KeyCode.LeftControl, true);
		Play.Frames(3);
		ClickText("GodBoon_Taurog_Blade_Name");
		EngineHost.SetKey(KeyCode.LeftControl, false);
		Play.Frames(10);
		Assert.Equal(piety - 20, Player.Piety);
		Assert.Equal(mana - 1, Player.ManaMax);
		Assert.Equal("", Crashes());
	}

	[Fact]
	public void LiveFireTutorialScriptsDeathAndReturnsToTheKingdomWithItsQuestDone()
	{
		Play.StartLoggedIn("rtests10@mail");
		Play.EnterDungeon(new TutorialDungeonLiveFire(), typeof(RaceHuman), typeof(ClassTutorialFighter));
		// the script's first move hurts the player down to 1 health (revealing regenerates some)
		GridPos g = FreeNeighbour();
		ClickCell(g.x, g.y);
		Assert.Contains(EventManager.GetProcessessedEventsByType(typeof(PlayerNonCombatDamageEvent)), e => ((PlayerNonCombatDamageEvent)e).damage == Player.HealthMax - 1);
		Assert.True(Player.Health < Player.HealthMax, "health " + Player.Health);

		// its death bubble replaces the death panel
		object firstPlayer = Player;
		Hurt();
		string screen = Play.Screen();
		Assert.DoesNotContain("DungeonDeath_Button", screen);
		Assert.Contains("Tutorial_OldTutorialButton", screen);
		ClickOverflowingLabel("System_Button_Retry");
		Assert.True(Play.Until(() => EngineHost.CurrentScene == "GameplayScene" && GameManager.player != null && GameManager.player != firstPlayer, 10f), Play.Screen() + Crashes());
		Play.Frames(30);
		Assert.Equal(typeof(TutorialDungeonLiveFire), IC.Dungeon);

		// the tutorial refuses a restart from the menu
		object player = Player;
		ClickText("System_Menu");
		ClickText("System_RestartRun");
		Play.Frames(30);
		Assert.Contains("System_SurrenderDeny", Play.Screen());
		Assert.Same(player, Player);
		Assert.DoesNotContain("\"Yes\"", Play.Screen());
		Play.Click(397, 297);
		Play.Frames(10);

		foreach (EnemyBase boss in Enemies(e => Score.scoreData.bossList.Contains(e.GetType())))
			Kill(boss);
		Assert.True(Score.scoreData.victory);
		// the boss exit panel's button
		EventManager.AddEvent(new DungeonExitEvent());
		Play.Frames(30);
		ClickText("Tutorial_PlayTutorialButton");
		Assert.True(Play.Until(() => EngineHost.CurrentScene == "KingdomScene" && KingdomManager.kingdom != null && !IC.IsLoading && !IC.ReturnedFromDungeon, 10f), Play.Screen() + Crashes());
		Play.Frames(30);
		Assert.True(IC.DungeonRunData.Victory);
		Assert.Contains(typeof(TutorialLiveFireQuest), KingdomManager.questManager.CompleteQuests);
		Assert.Equal("", Crashes());
	}

	[Fact]
	public void RetireFromTheMenuLeavesAsADefeat()
	{
		Play.StartLoggedIn("rtests11@mail");
		Play.EnterDungeon(new StartingDungeon01(), typeof(RaceHuman), typeof(ClassFighter));
		ClickText("System_Menu");
		ClickText("System_Surrender");
		Assert.Equal("GameplayScene", EngineHost.CurrentScene);
		ClickText("Yes");
		Assert.True(Play.Until(() => EngineHost.CurrentScene == "ScoringScene", 5f), Play.Screen() + Crashes());
		Assert.False(IC.ScoreData.survival);
		Assert.Empty(IC.LootData.loot);
		Assert.Equal("", Crashes());
	}

	[Fact]
	public void RestartOnTheScoreScreenSavesAndPlaysTheDungeonAgain()
	{
		PlayWithMarketPrep("rtests12@mail", 0);
		Hurt();
		Hurt();
		CloseDeathMessage();
		ClickText("DungeonDeath_Button");
		Assert.True(Play.Until(() => EngineHost.CurrentScene == "ScoringScene", 5f), Play.Screen() + Crashes());
		Play.Frames(30);
		ClickText("System_RestartRun");
		Assert.True(Play.Until(() => EngineHost.CurrentScene == "GameplayScene" && GameManager.player != null, 10f), Play.Screen() + Crashes());
		Play.Frames(30);
		Assert.Equal(typeof(StartingDungeon01), IC.Dungeon);
		Assert.Equal(150 - 15 - 15, IC.SaveData.KingdomGold);
		Assert.Equal("", Crashes());
	}

	[Fact]
	public void OldTutorialTalksThroughTheFirstFightAndLeavesToTheKingdom()
	{
		Play.StartLoggedIn("rtests13@mail");
		Play.EnterDungeon(new TutorialDungeon01(), typeof(RaceHuman), typeof(ClassTutorialFighter));
		Assert.NotNull(EventManager.GetHandlerByType(typeof(Tutorial01Handler)));
		ClickText("DungeonTutorial_Sign000");
		Assert.DoesNotContain("DungeonTutorial_Sign000", Play.Screen());

		// walking along the glows reveals the first enemy, which the script explains
		int y = Player.GridPosY;
		for (int x = Player.GridPosX + 1; !Play.Screen().Contains("DungeonTutorial_Sign002") && x < Grid.xBlocks && !Grid.IsEnemy(x, y); x++)
		{
			ClickCell(x, y);
			Assert.Equal(x, Player.GridPosX);
			// the first glow holds a sign: read it and click on
			if (Play.Screen().Contains("\"Signpost_Read\"")) { ClickText("Signpost_Read"); Play.Click(397, 297); }
		}
		Assert.Contains("DungeonTutorial_Sign002", Play.Screen());
		ClickText("DungeonTutorial_Sign002");
		EnemyBase first = Enemies(e => Grid.IsRevealed(e.GridPosX, e.GridPosY) && Math.Abs(e.GridPosX - Player.GridPosX) <= 1 && Math.Abs(e.GridPosY - Player.GridPosY) <= 1).First();
		Kill(first);
		Assert.Contains("DungeonTutorial_Sign003", Play.Screen());

		// the exit panel's button: a tutorial run goes straight back to the kingdom
		EventManager.AddEvent(new DungeonExitEvent());
		Assert.True(Play.Until(() => EngineHost.CurrentScene == "KingdomScene" && KingdomManager.kingdom != null && !IC.IsLoading, 10f), Play.Screen() + Crashes());
		Assert.Equal(typeof(TutorialDungeon01), IC.DungeonRunData.DungeonType.Type);
		Assert.Equal("", Crashes());
	}
}
