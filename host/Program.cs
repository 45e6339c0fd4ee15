// Host example: plays the engine's part for the game. It starts the web service stand-in, registers
// the three scenes, loads KingdomScene and runs frames, feeding typed commands to the engine
// stand-in as mouse and keys:
//   click X Y | doubleclick X Y | rightclick X Y | drag X1 Y1 X2 Y2 | key NAME | type TEXT
//   wait SECONDS | screen | quit
// Screen points are pixels of the 800x600 screen, origin bottom left.
using System;
using System.Collections.Concurrent;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Threading;
using UnityEngine;

static class Program
{
	const float Step = 1f / 30f;
	const int SettleFrames = 6;

	static int Main()
	{
		string dataDir = Environment.GetEnvironmentVariable("GAME_DATA_DIR");
		if (string.IsNullOrEmpty(dataDir)) dataDir = Path.Combine(AppContext.BaseDirectory, "Data");
		Directory.CreateDirectory(dataDir);

		GameServer.Server server = null;
		if (string.IsNullOrEmpty(Environment.GetEnvironmentVariable("GAME_WEB_HOST")))
		{
			server = GameServer.Server.Start(Path.Combine(dataDir, "Server"));
			Environment.SetEnvironmentVariable("GAME_WEB_HOST", server.BaseUrl);
		}

		EngineHost.RegisterScene("KingdomScene", () => { MainCamera(); new GameObject("KingdomManager").AddComponent(typeof(KingdomManager)); });
		EngineHost.RegisterScene("GameplayScene", () => { MainCamera(); new GameObject("GameManager").AddComponent(typeof(GameManager)); });
		EngineHost.RegisterScene("ScoringScene", () => { MainCamera(); new GameObject("ScoreScreenManager").AddComponent(typeof(ScoreScreenManager)); });
		// the Steam wrapper's glue object and the stats cache, which the game's scenes held; both outlive scene loads
		new GameObject("Steamworks").AddComponent(typeof(Steamworks)).gameObject.AddComponent(typeof(SteamStats));
		EngineHost.LoadScene("KingdomScene");
		// let the scene start up (splash, first web calls) before the first command
		Wait(1.0);

		var lines = new BlockingCollection<string>();
		var reader = new Thread(() =>
		{
			string l;
			while ((l = Console.In.ReadLine()) != null) lines.Add(l);
			lines.CompleteAdding();
		});
		reader.IsBackground = true;
		reader.Start();

		var clock = Stopwatch.StartNew();
		double nextFrame = 0;
		try
		{
			while (!EngineHost.QuitRequested)
			{
				string line;
				if (lines.TryTake(out line))
				{
					if (!Command(line.Trim())) break;
					nextFrame = clock.Elapsed.TotalSeconds;
					continue;
				}
				if (lines.IsCompleted) break;
				// no command waiting: keep the game running in real time
				double now = clock.Elapsed.TotalSeconds;
				if (now < nextFrame) { Thread.Sleep(Math.Max(1, (int)((nextFrame - now) * 1000))); continue; }
				EngineHost.Frame(Step);
				nextFrame = Math.Max(nextFrame + Step, now - Step);
			}
		}
		finally
		{
			if (server != null) server.Stop();
		}
		return 0;
	}

	static void MainCamera()
	{
		if (GameObject.Find("Main Camera") != null) return;
		GameObject go = new GameObject("Main Camera");
		Camera cam = (Camera)go.AddComponent(typeof(Camera));
		cam.orthographic = true;
		cam.orthographicSize = 10f;
		go.transform.position = new Vector3(13.333333f, 10f, -20f);
	}

	// game time runs at the real pace so that web replies can arrive
	static void Wait(double secs)
	{
		var sw = Stopwatch.StartNew();
		int n = 0;
		while (n * Step < secs && !EngineHost.QuitRequested)
		{
			EngineHost.Frame(Step);
			n++;
			double ahead = n * Step - sw.Elapsed.TotalSeconds;
			if (ahead > 0) Thread.Sleep((int)(ahead * 1000));
		}
	}

	static void Frames(int n) { for (int i = 0; i < n; i++) EngineHost.Frame(Step); }

	static float ParseFloat(string s) { return float.Parse(s, CultureInfo.InvariantCulture); }

	static void Press(int button, float x, float y)
	{
		EngineHost.SetMousePosition(x, y);
		EngineHost.SetMouseButton(button, true);
		Frames(1);
		EngineHost.SetMouseButton(button, false);
		Frames(1);
	}

	static bool Command(string line)
	{
		if (line.Length == 0) return true;
		string[] p = line.Split((char[])null, StringSplitOptions.RemoveEmptyEntries);
		string cmd = p[0].ToLowerInvariant();
		try
		{
			switch (cmd)
			{
				case "click":
				case "rightclick":
				case "doubleclick":
					{
						float x = ParseFloat(p[1]), y = ParseFloat(p[2]);
						EngineHost.SetMousePosition(x, y);
						Frames(1);
						Press(cmd == "rightclick" ? 1 : 0, x, y);
						if (cmd == "doubleclick") Press(0, x, y);
						Frames(SettleFrames);
						break;
					}
				case "drag":
					{
						float x1 = ParseFloat(p[1]), y1 = ParseFloat(p[2]), x2 = ParseFloat(p[3]), y2 = ParseFloat(p[4]);
						EngineHost.SetMousePosition(x1, y1);
						Frames(1);
						EngineHost.SetMouseButton(0, true);
						Frames(1);
						const int steps = 10;
						for (int i = 1; i <= steps; i++)
						{
							EngineHost.SetMousePosition(x1 + (x2 - x1) * i / steps, y1 + (y2 - y1) * i / steps);
							Frames(1);
						}
						EngineHost.SetMouseButton(0, false);
						Frames(1 + SettleFrames);
						break;
					}
				case "key":
					{
						KeyCode k = (KeyCode)Enum.Parse(typeof(KeyCode), p[1], true);
						EngineHost.SetKey(k, true);
						Frames(1);
						EngineHost.SetKey(k, false);
						Frames(1 + SettleFrames);
						break;
					}
				case "type":
					EngineHost.TypeText(line.Substring(line.IndexOf(p[0], StringComparison.Ordinal) + p[0].Length).TrimStart());
					Frames(1 + SettleFrames);
					break;
				case "wait":
					{
						Wait(ParseFloat(p[1]));
						break;
					}
				case "screen":
					Console.Out.Write(EngineHost.ScreenReadout());
					Console.Out.Flush();
					break;
				case "quit":
				case "exit":
					return false;
				default:
					Console.Error.WriteLine("unknown command: " + line);
					break;
			}
		}
		catch (Exception e) when (e is FormatException || e is IndexOutOfRangeException || e is ArgumentException || e is OverflowException)
		{
			Console.Error.WriteLine("bad command: " + line);
		}
		return true;
	}
}
