// Stand-in for the UnityEngine services: Application, Screen, Input, Event, GUI, Debug, Time,
// PlayerPrefs, Resources, WWW and WWWForm. Input comes from EngineHost; files and HTTP are real.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Http;
using System.Threading.Tasks;

namespace UnityEngine
{
	public static class Application
	{
		public static void LoadLevel(string name) { Engine.pendingScene = name; }
		public static AsyncOperation LoadLevelAsync(string name)
		{
			Engine.pendingScene = name;
			Engine.pendingOp = new AsyncOperation();
			return Engine.pendingOp;
		}
		public static string dataPath { get { return Engine.DataDir; } }
		/// <summary>
		/// Only logs the address, while Unity opens it in the browser.
		/// </summary>
		public static void OpenURL(string url) { Debug.Log("OpenURL: " + url); }
		public static void Quit() { Engine.RequestQuit(); }
		public static void CancelQuit() { Engine.quitCancelled = true; }
	}

	public static class Screen
	{
		/// <summary>
		/// The screen is fixed at 800 by 600. SetResolution below only records fullscreen and
		/// ignores the size, while Unity changes the resolution.
		/// </summary>
		public static int width { get { return 800; } }
		public static int height { get { return 600; } }
		public static bool fullScreen { get; set; }
		public static Resolution currentResolution { get { return new Resolution { width = 800, height = 600 }; } }
		public static void SetResolution(int width, int height, bool fullscreen) { fullScreen = fullscreen; }
	}

	public static class Input
	{
		public static Vector3 mousePosition { get { return Engine.mouse; } }
		public static bool GetMouseButton(int button) { return button >= 0 && button < 3 && Engine.buttons[button]; }
		public static bool GetMouseButtonDown(int button) { return button >= 0 && button < 3 && Engine.buttons[button] && !Engine.prevButtons[button]; }
		public static bool GetMouseButtonUp(int button) { return button >= 0 && button < 3 && !Engine.buttons[button] && Engine.prevButtons[button]; }
		public static bool GetKey(KeyCode key) { return Engine.keys.Contains(key); }
		public static bool GetKeyDown(KeyCode key) { return Engine.keys.Contains(key) && !Engine.prevKeys.Contains(key); }
		public static bool GetKeyUp(KeyCode key) { return !Engine.keys.Contains(key) && Engine.prevKeys.Contains(key); }
		public static string inputString { get { return Engine.inputString; } }
		public static bool anyKey
		{
			get { return Engine.keys.Count > 0 || Engine.buttons[0] || Engine.buttons[1] || Engine.buttons[2] || Engine.inputString.Length > 0; }
		}
		/// <summary>
		/// Only the scroll wheel axis reads input here, and every other name gives 0, while Unity
		/// reports input for each configured axis.
		/// </summary>
		public static float GetAxis(string axisName) { return axisName == "Mouse ScrollWheel" ? Engine.scroll : 0f; }
	}

	public sealed class Event
	{
		public EventType type;
		public KeyCode keyCode;
		internal Vector2 mousePosition;
		public static Event current { get { return Engine.currentEvent; } }
	}

	public sealed class GUIStyleState
	{
		public Color textColor = Color.black;
	}

	public sealed class GUIStyle
	{
		public Font font;
		public GUIStyleState normal = new GUIStyleState();
	}

	public static class GUI
	{
		/// <summary>
		/// The style is ignored here, while Unity draws the label with it.
		/// </summary>
		public static void Label(Rect position, string text, GUIStyle style) { Engine.GuiDrawn("label", position, text); }

		public static bool Button(Rect position, string text) { return Button(position, text, null); }
		public static bool Button(Rect position, string text, GUIStyle style)
		{
			Engine.GuiDrawn("button", position, text);
			Event e = Engine.currentEvent;
			return e != null && e.type == EventType.MouseUp && position.Contains(e.mousePosition);
		}

		public static string TextField(Rect position, string text) { return Engine.GuiField(position, text ?? string.Empty, false); }
		public static string PasswordField(Rect position, string password, char maskChar) { return Engine.GuiField(position, password ?? string.Empty, true); }
	}

	public static class Debug
	{
		public static void Log(object message) { Engine.Log("", message); }
		public static void LogWarning(object message) { Engine.Log("Warning: ", message); }
		public static void LogError(object message) { Engine.Log("Error: ", message); }
	}

	public static class Time
	{
		public static float deltaTime { get { return Engine.deltaTime; } }
		public static float timeSinceLevelLoad { get { return Engine.time - Engine.levelLoadTime; } }
	}

	public static class PlayerPrefs
	{
		static Dictionary<string, string> values;

		static string FilePath { get { return Path.Combine(Engine.DataDir, "PlayerPrefs.txt"); } }

		static Dictionary<string, string> Values
		{
			get
			{
				if (values == null)
				{
					values = new Dictionary<string, string>();
					if (File.Exists(FilePath))
						foreach (string line in File.ReadAllLines(FilePath))
						{
							int tab = line.IndexOf('\t');
							if (tab > 0) values[Unescape(line.Substring(0, tab))] = Unescape(line.Substring(tab + 1));
						}
				}
				return values;
			}
		}

		static string Escape(string s) { return s.Replace("\\", "\\\\").Replace("\t", "\\t").Replace("\n", "\\n").Replace("\r", "\\r"); }
		static string Unescape(string s)
		{
			var sb = new System.Text.StringBuilder();
			for (int i = 0; i < s.Length; i++)
			{
				if (s[i] == '\\' && i + 1 < s.Length)
				{
					char c = s[++i];
					sb.Append(c == 't' ? '\t' : c == 'n' ? '\n' : c == 'r' ? '\r' : c);
				}
				else sb.Append(s[i]);
			}
			return sb.ToString();
		}

		static void Save()
		{
			Directory.CreateDirectory(Engine.DataDir);
			var lines = new List<string>();
			foreach (var kv in Values) lines.Add(Escape(kv.Key) + "\t" + Escape(kv.Value));
			File.WriteAllLines(FilePath, lines);
		}

		public static bool HasKey(string key) { return Values.ContainsKey(key); }
		public static void DeleteKey(string key) { if (Values.Remove(key)) Save(); }
		/// <summary>
		/// Each set or delete rewrites the whole file at once, while Unity holds changes in memory
		/// until PlayerPrefs.Save or quit.
		/// </summary>
		public static void SetString(string key, string value) { Values[key] = "s:" + value; Save(); }
		public static void SetFloat(string key, float value) { Values[key] = "f:" + value.ToString("R", System.Globalization.CultureInfo.InvariantCulture); Save(); }
		public static void SetInt(string key, int value) { Values[key] = "i:" + value.ToString(System.Globalization.CultureInfo.InvariantCulture); Save(); }
		public static string GetString(string key) { return GetString(key, string.Empty); }
		public static string GetString(string key, string defaultValue)
		{
			string v;
			return Values.TryGetValue(key, out v) && v.StartsWith("s:") ? v.Substring(2) : defaultValue;
		}
		public static float GetFloat(string key)
		{
			string v; float f;
			return Values.TryGetValue(key, out v) && v.StartsWith("f:") && float.TryParse(v.Substring(2), System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out f) ? f : 0f;
		}
		public static int GetInt(string key)
		{
			string v; int i;
			return Values.TryGetValue(key, out v) && v.StartsWith("i:") && int.TryParse(v.Substring(2), System.Globalization.NumberStyles.Integer, System.Globalization.CultureInfo.InvariantCulture, out i) ? i : 0;
		}
	}

	public static class Resources
	{
		public static Object Load(string path) { return Engine.LoadResource(path); }
	}

	public sealed class WWWForm
	{
		internal readonly List<KeyValuePair<string, string>> fields = new List<KeyValuePair<string, string>>();
		public WWWForm() { }
		public void AddField(string fieldName, string value) { fields.Add(new KeyValuePair<string, string>(fieldName, value ?? string.Empty)); }
		public void AddField(string fieldName, int i) { AddField(fieldName, i.ToString(System.Globalization.CultureInfo.InvariantCulture)); }
	}

	public sealed class WWW
	{
		static readonly HttpClient client = new HttpClient { Timeout = TimeSpan.FromSeconds(60) };
		static Task queue = Task.CompletedTask;
		volatile bool m_Done;
		string m_Text = string.Empty;
		string m_Error;
		public readonly string url;

		public WWW(string url) : this(url, null) { }
		public WWW(string url, WWWForm form)
		{
			this.url = url;
			string target = Rewrite(url);
			if (target == null)
			{
				m_Error = "Could not resolve host: " + SafeHost(url);
				m_Done = true;
				return;
			}
			// Requests reach the service one at a time, in the order they were made.
			lock (client) queue = queue.ContinueWith(async _ =>
			{
				try
				{
					HttpResponseMessage resp;
					if (form != null) resp = await client.PostAsync(target, new FormUrlEncodedContent(form.fields));
					else resp = await client.GetAsync(target);
					byte[] body = await resp.Content.ReadAsByteArrayAsync();
					m_Text = System.Text.Encoding.UTF8.GetString(body);
					if (!resp.IsSuccessStatusCode) m_Error = ((int)resp.StatusCode) + " " + resp.ReasonPhrase;
				}
				catch (Exception e)
				{
					m_Error = e.InnerException != null ? e.InnerException.Message : e.Message;
				}
				m_Done = true;
			}).Unwrap();
		}

		static string SafeHost(string url) { try { return new Uri(url).Host; } catch { return url; } }

		// *.example hosts go to GAME_WEB_HOST; nothing else leaves the machine.
		static string Rewrite(string url)
		{
			Uri u;
			if (!Uri.TryCreate(url, UriKind.Absolute, out u)) return null;
			if (u.IsFile) return url;
			string host = u.Host.ToLowerInvariant();
			if (host == "127.0.0.1" || host == "localhost") return url;
			if (host.EndsWith(".example") || host == "example")
			{
				string baseUrl = Environment.GetEnvironmentVariable("GAME_WEB_HOST");
				if (string.IsNullOrEmpty(baseUrl)) return null;
				return baseUrl.TrimEnd('/') + u.PathAndQuery;
			}
			return null;
		}

		public bool isDone { get { return m_Done; } }
		public string text { get { return m_Done ? m_Text : string.Empty; } }
		public string error { get { return m_Done ? m_Error : null; } }
		public AudioClip audioClip { get { return GetAudioClip(false, false, AudioType.OGGVORBIS); } }
		/// <summary>
		/// The clip only links back to this request, and its length stays 0; Unity decodes the
		/// downloaded audio.
		/// </summary>
		public AudioClip GetAudioClip(bool threeD, bool stream, AudioType audioType)
		{
			AudioClip c = new AudioClip();
			c.name = url;
			c.source = this;
			return c;
		}
	}
}
