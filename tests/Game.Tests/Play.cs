// Test helper: drives the game as the host example does (scenes, frames, mouse and keys) over the
// engine stand-in, with the web service stand-in started in-process.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public static class Play
{
	public const float Step = 1f / 30f;
	static GameServer.Server server;
	public static string DataDir;

	static void Boot()
	{
		if (server != null) return;
		DataDir = Path.Combine(Path.GetTempPath(), "game-tests-" + Guid.NewGuid().ToString("N"));
		Directory.CreateDirectory(DataDir);
		Environment.SetEnvironmentVariable("GAME_DATA_DIR", DataDir);
		server = GameServer.Server.Start(Path.Combine(DataDir, "Server"));
		Environment.SetEnvironmentVariable("GAME_WEB_HOST", server.BaseUrl);
		EngineHost.RegisterScene("KingdomScene", () => { Camera(); new GameObject("KingdomManager").AddComponent(typeof(KingdomManager)); });
		EngineHost.RegisterScene("GameplayScene", () => { Camera(); new GameObject("GameManager").AddComponent(typeof(GameManager)); });
		EngineHost.RegisterScene("ScoringScene", () => { Camera(); new GameObject("ScoreScreenManager").AddComponent(typeof(ScoreScreenManager)); });
		new GameObject("Steamworks").AddComponent(typeof(Steamworks)).gameObject.AddComponent(typeof(SteamStats));
	}

	static void Camera()
	{
		if (GameObject.Find("Main Camera") != null) return;
		GameObject go = new GameObject("Main Camera");
		Camera cam = (Camera)go.AddComponent(typeof(Camera));
		cam.orthographic = true;
		cam.orthographicSize = 10f;
	}

	/// <summary>A fresh start of the program: nothing kept from an earlier test but the static fields that the engine keeps too.</summary>
	public static void Start()
	{
		Boot();
		foreach (string keep in new[] { "InfoCarrier", "MusicManager" })
		{
			GameObject go = GameObject.Find(keep);
			if (go != null) UnityEngine.Object.Destroy(go);
		}
		EngineHost.LoadScene("KingdomScene");
		Frames(3);
	}

	/// <summary>A fresh start with the credentials that a login the server accepted leaves in InfoCarrier; the splash is still up.</summary>
	public static void StartWithLogin(string user)
	{
		Start();
		InfoCarrier ic = InfoCarrier.GetInfoCarrier();
		ic.username = user;
		ic.passwordHash = Md5("secret");
		ic.verificationHash = Md5(user + ic.passwordHash);
	}

	/// <summary>
	/// Starts behind the login check: the credentials are in InfoCarrier as after a login that the
	/// server accepted, and the profile is created (or chosen) as the splash does it. The server
	/// stand-in refuses every login, so the background re-login brings the splash back; the test then
	/// closes it as its Play button does.
	/// </summary>
	public static void StartLoggedIn(string user, string profile = "Hero")
	{
		StartWithLogin(user);
		EventManager.AddEvent(new CreateNewProfileEvent(profile));
		Until(() => InfoCarrier.GetInfoCarrier() != null && InfoCarrier.GetInfoCarrier().ProfileName == profile && KingdomManager.kingdom != null && EngineHost.CurrentScene == "KingdomScene", 10f);
		Until(() => false, 1f);
		if (SplashPanel.PanelInstance != null) EventManager.AddEvent(new UIClosePanelEvent(SplashPanel.PanelInstance));
		Frames(10);
	}

	/// <summary>From the kingdom, chooses the dungeon, race and class and plays, as a dungeon building's buttons do; returns once the dungeon is built.</summary>
	public static void EnterDungeon(DungeonBuilderBase dungeon, System.Type race, System.Type cls, bool puzzle = false)
	{
		EventManager.AddEvent(new SetDungeonEvent(dungeon, string.Empty, puzzle));
		EventManager.AddEvent(new RaceChoiceEvent(race, race.Name));
		EventManager.AddEvent(new ClassChoiceEvent(cls, cls.Name));
		EventManager.AddEvent(new GoPlayEvent());
		Assert.True(Until(() => EngineHost.CurrentScene == "GameplayScene" && GameManager.player != null, 15f), "no dungeon:\n" + Screen());
		Frames(30);
		Assert.False(InfoCarrier.GetInfoCarrier().Crashed, "dungeon crashed:\n" + Screen());
	}

	public static string Md5(string text)
	{
		byte[] hash = System.Security.Cryptography.MD5.HashData(System.Text.Encoding.Default.GetBytes(text));
		return Convert.ToHexString(hash).ToLowerInvariant();
	}

	public static void Frames(int n)
	{
		for (int i = 0; i < n; i++) EngineHost.Frame(Step);
	}

	/// <summary>Runs frames (giving web replies time to come) until the condition holds; false if game time runs out.</summary>
	public static bool Until(Func<bool> done, float seconds)
	{
		for (float t = 0; t < seconds; t += Step)
		{
			if (done()) return true;
			EngineHost.Frame(Step);
			Thread.Sleep(1);
		}
		return done();
	}

	public static void Click(float x, float y, int button = 0)
	{
		EngineHost.SetMousePosition(x, y);
		Frames(1);
		EngineHost.SetMouseButton(button, true);
		Frames(1);
		EngineHost.SetMouseButton(button, false);
		Frames(6);
	}

	public static void Type(string text)
	{
		EngineHost.TypeText(text);
		Frames(2);
	}

	public static string Screen() { return EngineHost.ScreenReadout(); }

	// Shared by several test files.

	public static InfoCarrier IC { get { return InfoCarrier.GetInfoCarrier(); } }
	public static GridLevel Grid { get { return GameManager.gridManager.CurrentGrid; } }
	public static PlayerObject Player { get { return GameManager.player; } }
	public static ScoreHandler Score { get { return (ScoreHandler)EventManager.GetHandlerByType(typeof(ScoreHandler)); } }

	/// <summary>
	/// A new profile's kingdom, changed by each batch of events in turn (as the game raises them),
	/// saved and loaded again after each batch as the program does when it comes back to the kingdom
	/// from a run; the splash that the refused background login brings back is closed.
	/// </summary>
	public static void Kingdom(string user, params GameEvent[][] batches)
	{
		StartLoggedIn(user);
		foreach (GameEvent[] batch in batches)
		{
			foreach (GameEvent e in batch) EventManager.AddEvent(e);
			Frames(5);
			Until(() => ((SaveLoadHandler)EventManager.GetHandlerByType(typeof(SaveLoadHandler))).SavingNum <= 0, 10f);
			object before = KingdomManager.kingdom;
			EventManager.AddEvent(new RestartWithProfileEvent(IC.ProfileName));
			Until(() => KingdomManager.kingdom != before && KingdomManager.kingdom != null && !IC.IsLoading, 10f);
			Frames(30);
			if (SplashPanel.PanelInstance != null) EventManager.AddEvent(new UIClosePanelEvent(SplashPanel.PanelInstance));
			Frames(30);
		}
	}

	/// <summary>The kingdom after the live-fire tutorial run (the starter buildings and 150 gold), the given events applied with it: Kingdom() with one batch.</summary>
	public static void AfterTutorial(string user, params GameEvent[] events)
	{
		Kingdom(user, new GameEvent[] { new QuestCompleteEvent(typeof(TutorialLiveFireQuest)) }.Concat(events).ToArray());
	}

	/// <summary>The click point of the first clickable whose read-out line holds all the given words.</summary>
	public static Vector2 PointOf(params string[] words)
	{
		string screen = Screen();
		string line = screen.Split('\n').FirstOrDefault(l => l.Contains(" click ") && words.All(w => l.Contains(w)));
		Assert.True(line != null, string.Join(" ", words) + " not on screen:\n" + screen);
		Match m = Regex.Match(line, @" click (\d+),(\d+)");
		return new Vector2(int.Parse(m.Groups[1].Value), int.Parse(m.Groups[2].Value));
	}

	/// <summary>Clicks PointOf(words) and lets 20 frames pass.</summary>
	public static void ClickOn(params string[] words)
	{
		Vector2 p = PointOf(words);
		Click(p.x, p.y);
		Frames(20);
	}

	/// <summary>Presses and releases the key, then lets 20 frames pass.</summary>
	public static void Press(KeyCode key)
	{
		EngineHost.SetKey(key, true);
		Frames(2);
		EngineHost.SetKey(key, false);
		Frames(20);
	}

	/// <summary>Presses and releases the space key, as a player steps through a message.</summary>
	public static void PressSpace() { Press(KeyCode.Space); }

	/// <summary>Clicks the clickable that shows the text key (else the label itself) and lets 20 frames pass.</summary>
	public static void ClickText(string key)
	{
		string screen = Screen();
		Match m = Regex.Match(screen, @"click (\d+),(\d+) z [-\d.]+ texts[^\n]*""" + Regex.Escape(key) + @"""");
		if (!m.Success) m = Regex.Match(screen, @"""" + Regex.Escape(key) + @"""[^\n]* click (\d+),(\d+)");
		if (!m.Success) m = Regex.Match(screen, @"""" + Regex.Escape(key) + @""" at (\d+),(\d+)");
		Assert.True(m.Success, key + " not on screen:\n" + screen);
		Click(int.Parse(m.Groups[1].Value), int.Parse(m.Groups[2].Value));
		Frames(20);
	}

	/// <summary>Waits until the kingdom is back, loaded and done with the run it came from.</summary>
	public static void BackInKingdom()
	{
		Assert.True(Until(() => EngineHost.CurrentScene == "KingdomScene" && KingdomManager.kingdom != null && !IC.IsLoading && !IC.ReturnedFromDungeon, 10f), Screen() + Crashes());
	}

	/// <summary>The crash reports the game sent to the web service stand-in, one a line ("" if none).</summary>
	public static string Crashes()
	{
		string ev = Path.Combine(DataDir, "Server", "stats", "events.txt");
		return File.Exists(ev) ? string.Join("\n", File.ReadAllLines(ev).Where(l => l.Contains("Crash"))) : "";
	}

	/// <summary>Clicks the dungeon cell at its screen point, as the player does.</summary>
	public static void ClickCell(int gx, int gy, int button = 0)
	{
		Vector3 o = Grid.transform.position;
		Click(30f * (o.x + gx + 0.5f) - 0.2f, 30f * (o.y + gy + 0.5f) + 0.9f, button);
	}

	public static void ClickCell(GridPos cell, int button = 0) { ClickCell(cell.x, cell.y, button); }

	/// <summary>A revealed neighbour of the player that holds nothing (no wall, enemy or pickup).</summary>
	public static GridPos FreeNeighbour()
	{
		for (int dx = -1; dx <= 1; dx++) for (int dy = -1; dy <= 1; dy++)
		{
			int x = Player.GridPosX + dx, y = Player.GridPosY + dy;
			if ((dx != 0 || dy != 0) && Grid.IsRevealed(x, y) && Grid.IsClear(x, y) && !Grid.HasPickups(x, y) && !Grid.IsEnemy(x, y)) return new GridPos(x, y);
		}
		throw new Exception("no free neighbour");
	}

	/// <summary>A revealed passable neighbour with no enemy (pickups allowed), for spawning enemies on.</summary>
	public static GridPos OpenNeighbour()
	{
		for (int dx = -1; dx <= 1; dx++) for (int dy = -1; dy <= 1; dy++)
		{
			int x = Player.GridPosX + dx, y = Player.GridPosY + dy;
			if ((dx != 0 || dy != 0) && Grid.IsRevealed(x, y) && Grid.terrain[x, y].IsPassable && !Grid.IsWall(x, y) && !Grid.IsEnemy(x, y)) return new GridPos(x, y);
		}
		throw new Exception("no open neighbour");
	}

	/// <summary>An enemy spawned at the cell as the dungeon raises it.</summary>
	public static EnemyBase Spawn(System.Type type, int level, GridPos at)
	{
		EventManager.AddEvent(new EnemySpawnEvent(type, level, Grid, at, null));
		Frames(3);
		return Grid.GetEnemy(at.x, at.y);
	}

	/// <summary>An enemy spawned on an OpenNeighbour().</summary>
	public static EnemyBase Spawn(System.Type type, int level) { return Spawn(type, level, OpenNeighbour()); }

	/// <summary>A spell hit that kills the enemy, as a cast glyph deals it, then the frames given.</summary>
	public static void Kill(EnemyBase enemy, int frames = 60)
	{
		EventManager.AddEvent(new PlayerDealSpellDamageEvent(Player, enemy, enemy.Health + 1000, false, new AttackInfoObject(Player, enemy)));
		Frames(frames);
	}

	/// <summary>The level's enemies that match, column by column.</summary>
	public static List<EnemyBase> Enemies(Func<EnemyBase, bool> which)
	{
		var list = new List<EnemyBase>();
		for (int x = 0; x < Grid.xBlocks; x++) for (int y = 0; y < Grid.yBlocks; y++)
			if (Grid.IsEnemy(x, y) && which(Grid.GetEnemy(x, y))) list.Add(Grid.GetEnemy(x, y));
		return list;
	}

	/// <summary>The level's enemies that the score counts as bosses.</summary>
	public static List<EnemyBase> Bosses() { return Enemies(e => Score.scoreData.bossList.Contains(e.GetType())); }
}
