// Test helper: drives the game as the host example does (scenes, frames, mouse and keys) over the
// engine stand-in, with the web service stand-in started in-process.
using System;
using System.IO;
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

	/// <summary>
	/// Starts behind the login check: the credentials are in InfoCarrier as after a login that the
	/// server accepted, and the profile is created (or chosen) as the splash does it. The server
	/// stand-in refuses every login, so the background re-login brings the splash back; the test then
	/// closes it as its Play button does.
	/// </summary>
	public static void StartLoggedIn(string user, string profile = "Hero")
	{
		Start();
		InfoCarrier ic = InfoCarrier.GetInfoCarrier();
		ic.username = user;
		ic.passwordHash = Md5("secret");
		ic.verificationHash = Md5(user + ic.passwordHash);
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
}
