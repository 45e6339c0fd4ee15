using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using UnityEngine;
using Xunit;

/// <summary>Stats sent to the web service and to Steam, Steam achievements, and the run's badges.</summary>
public class StatsTests
{

	/// <summary>The server's counters of one account (as the stand-in names its folder), or of all accounts.</summary>
	static Dictionary<string, long> Counters(string user = null)
	{
		string dir = Path.Combine(Play.DataDir, "Server");
		if (user != null)
		{
			string name = string.Concat(System.Text.Encoding.UTF8.GetBytes(user).Select(b => char.IsAsciiLetterLower((char)b) || char.IsAsciiDigit((char)b) ? ((char)b).ToString() : "_" + b.ToString("x2")));
			dir = Path.Combine(dir, "accounts", name);
		}
		else dir = Path.Combine(dir, "stats");
		string file = Path.Combine(dir, "counters.txt");
		var counters = new Dictionary<string, long>();
		if (File.Exists(file))
			foreach (string line in File.ReadAllLines(file))
			{
				int tab = line.LastIndexOf('\t');
				counters[line.Substring(0, tab)] = long.Parse(line.Substring(tab + 1));
			}
		return counters;
	}

	static long Counter(Dictionary<string, long> counters, string code, string subcode)
	{
		long value;
		counters.TryGetValue(code + "\t" + subcode, out value);
		return value;
	}

	static int SteamStat(string name)
	{
		int value;
		Steamworks.SteamInterface.Stats.GetStat(name, out value);
		return value;
	}

	static bool SteamAchievement(string name)
	{
		bool value;
		Steamworks.SteamInterface.Stats.GetAchievement(name, out value);
		return value;
	}

	/// <summary>Clicks the clickable that shows the text key.</summary>
	/// <summary>A shop next to the player, bought from with the shop panel's button.</summary>
	static void BuyFromShop()
	{
		GridPos start = new GridPos(Play.Player.GridPosX, Play.Player.GridPosY);
		GridPos at = Play.FreeNeighbour();
		EventManager.AddEvent(new ShopSpawnEvent(Play.Grid, at, new HealthPotionItem()));
		EventManager.AddEvent(new EarnGoldEvent(Play.Player, 25));
		Play.Frames(3);
		Play.ClickCell(at.x, at.y);
		Play.ClickText("UI_Shop_Buy");
		Assert.False(Play.Grid.HasPickups(at.x, at.y), "not bought:\n" + Play.Screen());
		Play.ClickCell(start.x, start.y);
	}

	[Fact]
	public void RunStartKillsAndPurchasesReachTheServersCounters()
	{
		const string user = "stests1@mail";
		Play.StartLoggedIn(user);
		Play.EnterDungeon(new StartingDungeon01(), typeof(RaceHuman), typeof(ClassFighter));
		EnemyBase meat = Play.Spawn(typeof(MeatMan), 1);
		Play.Kill(meat);
		EnemyBase boss = Play.Bosses().First();
		Play.Kill(boss);
		BuyFromShop();

		string dungeon = typeof(StartingDungeon01).ToString();
		Assert.True(Play.Until(() => Counter(Counters(user), "ShopItemBought", typeof(HealthPotionItem).ToString()) == 1, 5f), string.Join("\n", Counters(user)) + Play.Crashes());
		Dictionary<string, long> mine = Counters(user);
		Assert.Equal(1, Counter(mine, "DungeonStart", dungeon));
		Assert.Equal(1, Counter(mine, "EnemyKill", typeof(MeatMan).ToString()));
		// a boss counts as a boss kill only
		Assert.Equal(1, Counter(mine, "BossKill", boss.GetType().ToString()));
		Assert.Equal(0, Counter(mine, "EnemyKill", boss.GetType().ToString()));
		// the server's totals over all accounts hold them too
		Assert.True(Counter(Counters(), "DungeonStart", dungeon) >= 1);

		// the next run adds to the same counter
		Play.StartLoggedIn(user, "Second");
		Play.EnterDungeon(new StartingDungeon01(), typeof(RaceHuman), typeof(ClassFighter));
		Assert.True(Play.Until(() => Counter(Counters(user), "DungeonStart", dungeon) == 2, 5f), string.Join("\n", Counters(user)));
		Assert.Equal("", Play.Crashes());
	}

	[Fact]
	public void SteamGetsStatsOnlyWhenSubscribedAndAchievementsOnlyInStandardDungeons()
	{
		const string user = "stests2@mail";
		try
		{
			// not subscribed: the run's stats go to the web only, and a starting dungeon earns nothing
			Play.StartLoggedIn(user);
			int starts = SteamStat("DungeonStart");
			Play.EnterDungeon(new StartingDungeon01(), typeof(RaceHuman), typeof(ClassFighter));
			Play.Kill(Play.Spawn(typeof(MeatMan), Play.Player.Level + 3));
			Assert.True(Play.Until(() => Counter(Counters(user), "DungeonStart", typeof(StartingDungeon01).ToString()) == 1, 5f));
			Assert.Equal(starts, SteamStat("DungeonStart"));
			Assert.False(SteamAchievement("ACHIEVEMENT_KILLSTRONGER_ONE"));

			Steamworks.SteamInterface.Apps.SetSubscribedForTest(true);
			Play.StartLoggedIn(user, "Subscribed");
			int kills = SteamStat("EnemyKill");
			Play.EnterDungeon(new StandardDungeon(), typeof(RaceHuman), typeof(ClassFighter));
			Assert.Equal(starts + 1, SteamStat("DungeonStart"));

			// a kill three levels up earns the one- and three-level achievements, not the five
			Play.Kill(Play.Spawn(typeof(MeatMan), Play.Player.Level + 3));
			Assert.Equal(kills + 1, SteamStat("EnemyKill"));
			Assert.True(SteamAchievement("ACHIEVEMENT_KILLSTRONGER_ONE"));
			Assert.True(SteamAchievement("ACHIEVEMENT_KILLSTRONGER_THREE"));
			Assert.False(SteamAchievement("ACHIEVEMENT_KILLSTRONGER_FIVE"));
			Assert.Equal("", Play.Crashes());
		}
		finally
		{
			Steamworks.SteamInterface.Apps.SetSubscribedForTest(false);
			PlayerPrefs.DeleteKey("dd_user_steamID");
			PlayerPrefs.DeleteKey("dd_user_valid_04");
		}
	}

	[Fact]
	public void BadgesFollowWhatThePlayerDidAndOnlyAvailableOnesAreSaved()
	{
		// one shop: no-spending is not offered
		Play.StartLoggedIn("stests3@mail");
		Play.EnterDungeon(new StartingDungeon01(), typeof(RaceHuman), typeof(ClassFighter));
		Assert.DoesNotContain(Play.Score.scoreData.accolades, a => a is NoSpendingAccolade);

		// with the bazaar's shops it is offered, and a purchase loses it
		Play.StartLoggedIn("stests3@mail", "Bazaar");
		EventManager.AddEvent(new BuildingSpawnEvent(typeof(Bazaar_lvl0)));
		EventManager.AddEvent(new AccoladeAvailableEvent(new NoSpendingAccolade()));
		EventManager.AddEvent(new AccoladeAvailableEvent(new NoConversionAccolade()));
		Play.Frames(10);
		Play.EnterDungeon(new StartingDungeon01(), typeof(RaceHuman), typeof(ClassFighter));
		Assert.Contains(Play.Score.scoreData.accolades, a => a is NoSpendingAccolade);
		// only a won run keeps badges
		foreach (EnemyBase boss in Play.Bosses()) Play.Kill(boss);
		Assert.True(Play.Score.scoreData.victory);
		BuyFromShop();
		Assert.DoesNotContain(Play.Score.scoreData.accolades, a => a is NoSpendingAccolade);
		Assert.True((Play.Score.lostBadges & AccoladesEnum.NoSpending) != 0);
		Assert.Contains(Play.Score.scoreData.accolades, a => a is NoConversionAccolade);
		Assert.Contains(Play.Score.scoreData.accolades, a => a is PotionAccolade);

		// leaving by the exit: the saved run keeps the available badge it still holds, not those
		// the kingdom has not made available
		Play.ClickText("DungeonExit_Button");
		Assert.True(Play.Until(() => EngineHost.CurrentScene == "ScoringScene", 5f), Play.Screen() + Play.Crashes());
		Play.Frames(10);
		AccoladesEnum saved = (AccoladesEnum)Play.IC.DungeonRunData.Badges;
		Assert.Equal(AccoladesEnum.NoConvert, saved);
		Assert.Equal("", Play.Crashes());
	}

	/// <summary>A run in the starting dungeon with the given number of kills, left by the exit at the start without a win.</summary>
	static void RunWithKills(int kills)
	{
		Play.EnterDungeon(new StartingDungeon01(), typeof(RaceHuman), typeof(ClassFighter));
		// the cell to step off onto is picked before the kills drop anything, so it holds no signpost
		GridPos start = new GridPos(Play.Player.GridPosX, Play.Player.GridPosY), off = Play.FreeNeighbour();
		for (int i = 0; i < kills; i++) Play.Kill(Play.Spawn(typeof(MeatMan), 1));
		Play.ClickCell(off.x, off.y);
		Play.ClickCell(start.x, start.y);
		Play.ClickText("DungeonExit_Button");
	}

	static void ToScoreScreenAndBack()
	{
		Assert.True(Play.Until(() => EngineHost.CurrentScene == "ScoringScene", 5f), Play.Screen() + Play.Crashes());
		Play.Frames(30);
		Play.ClickText("UI_Continue");
		Play.BackInKingdom();
		Play.Frames(30);
	}

	[Fact]
	public void EncouragementsKeepTheProfilesBestAndCheerAWorseRunThatCameNear()
	{
		Play.StartLoggedIn("stests4@mail");
		// the first run sets the bests and has nothing to compare with
		RunWithKills(2);
		Assert.DoesNotContain("\"UI_Exit\"", Play.Screen());
		ToScoreScreenAndBack();
		Assert.Equal(2, Play.IC.EncouragementValues["totalMonsterKills"]);

		// a run one kill short of the best: the bubble holds the exit until its button is clicked
		RunWithKills(1);
		// (the bubble's text has a newline, which the engine stand-in cannot measure, so it shows blank)
		Play.Frames(30);
		Assert.Equal("GameplayScene", EngineHost.CurrentScene);
		Play.ClickText("UI_Exit");
		ToScoreScreenAndBack();
		Assert.Equal(2, Play.IC.EncouragementValues["totalMonsterKills"]);
		Assert.Equal("", Play.Crashes());
	}
}
