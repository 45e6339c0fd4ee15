// Host-facing side of the engine stand-in (not part of the engine's API): the host example and the
// tests register scenes, drive frames, feed input and read what would be on screen.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;

namespace UnityEngine
{
	public static class EngineHost
	{
		public static void RegisterScene(string name, Action build) { Engine.scenes[name] = build; }
		public static void LoadScene(string name) { Engine.LoadScene(name); }
		public static string CurrentScene { get { return Engine.currentScene; } }
		public static void Frame(float deltaTime) { Engine.Frame(deltaTime); }
		/// <summary>Destroys every object (kept ones too), clears input, time and coroutines; scenes stay registered. Game statics are untouched.</summary>
		public static void Reset() { Engine.Reset(); }

		public static void SetMousePosition(float x, float y) { Engine.nextMouse = new Vector3(x, y, 0f); }
		public static void SetMouseButton(int button, bool down) { Engine.nextButtons[button] = down; }
		public static void SetKey(KeyCode key, bool down) { if (down) Engine.nextKeys.Add(key); else Engine.nextKeys.Remove(key); }
		public static void TypeText(string text) { Engine.nextInputString += text; Engine.nextGuiText += text; }
		public static void ScrollWheel(float delta) { Engine.nextScroll += delta; }

		/// <summary>True once Application.Quit was called and not cancelled.</summary>
		public static bool QuitRequested { get { return Engine.quitRequested; } }
		/// <summary>Where Debug.Log lines go (standard error by default); a new sink gets each exception's first prints again.</summary>
		public static Action<string> LogSink { get { return Engine.logSink; } set { Engine.logSink = value ?? (s => Console.Error.WriteLine(s)); Engine.exceptionCounts.Clear(); } }

		static string Pixels(float v) { return v.ToString("0", CultureInfo.InvariantCulture); }

		class Reach
		{
			public Collider c;
			public float minX = float.MaxValue, minY = float.MaxValue, maxX = float.MinValue, maxY = float.MinValue;
			public float z = float.MaxValue;
			public List<Vector2> points = new List<Vector2>();
			public List<string> texts = new List<string>();
		}

		/// <summary>What would be drawn: scene, visible TextMesh texts, IMGUI controls, and every collider a click reaches (nearest first).</summary>
		public static string ScreenReadout()
		{
			var sb = new StringBuilder();
			sb.Append("scene ").Append(Engine.currentScene).Append('\n');
			Camera cam = Camera.mainCamera;
			if (cam == null) { sb.Append("(no Main Camera)\n"); return sb.ToString(); }

			// colliders: sample the screen every 5 px and keep the nearest collider at each point
			const int step = 5;
			var cols = new List<KeyValuePair<Collider, Bounds>>();
			foreach (Collider c in Engine.AllColliders())
			{
				Bounds lb;
				if (!Engine.LocalShape(c, out lb)) continue;
				cols.Add(new KeyValuePair<Collider, Bounds>(c, Engine.WorldBounds(c.transform, lb)));
			}
			var reach = new Dictionary<Collider, Reach>();
			for (int py = step / 2; py < Screen.height; py += step)
				for (int px = step / 2; px < Screen.width; px += step)
				{
					Vector3 o = Engine.WorldRayOrigin(cam, new Vector3(px, py, 0f));
					Collider best = null;
					float bz = float.PositiveInfinity;
					foreach (var kv in cols)
					{
						Bounds b = kv.Value;
						Vector3 mn = b.min, mx = b.max;
						if (o.x < mn.x - 1e-4f || o.x > mx.x + 1e-4f || o.y < mn.y - 1e-4f || o.y > mx.y + 1e-4f || mx.z < o.z) continue;
						float z;
						if (Engine.HitZ(kv.Key, o, out z) && z < bz) { bz = z; best = kv.Key; }
					}
					if (best == null) continue;
					Reach r;
					if (!reach.TryGetValue(best, out r)) { r = new Reach { c = best }; reach[best] = r; }
					r.minX = Math.Min(r.minX, px); r.maxX = Math.Max(r.maxX, px);
					r.minY = Math.Min(r.minY, py); r.maxY = Math.Max(r.maxY, py);
					r.z = Math.Min(r.z, bz);
					r.points.Add(new Vector2(px, py));
				}

			// texts
			var texts = new List<KeyValuePair<Vector3, string>>();
			foreach (GameObject g in Engine.objects)
			{
				if (g.destroyed) continue;
				TextMesh tm = (TextMesh)g.GetComponent(typeof(TextMesh));
				if (tm == null || string.IsNullOrEmpty(tm.text)) continue;
				Renderer rd = g.renderer;
				if (rd != null && !rd.enabled) continue;
				Vector3 s = cam.WorldToScreenPoint(g.transform.position);
				if (s.x < 0 || s.y < 0 || s.x > Screen.width || s.y > Screen.height || s.z < 0) continue;
				texts.Add(new KeyValuePair<Vector3, string>(s, tm.text));
			}
			texts.Sort((a, b) => a.Key.y != b.Key.y ? b.Key.y.CompareTo(a.Key.y) : a.Key.x.CompareTo(b.Key.x));

			// attach each text to the smallest reachable collider around it
			var list = new List<Reach>(reach.Values);
			foreach (var t in texts)
			{
				Reach owner = null;
				float area = float.MaxValue;
				foreach (Reach r in list)
				{
					if (t.Key.x < r.minX - step || t.Key.x > r.maxX + step || t.Key.y < r.minY - step || t.Key.y > r.maxY + step) continue;
					float a = (r.maxX - r.minX + step) * (r.maxY - r.minY + step);
					if (a < area) { area = a; owner = r; }
				}
				if (owner != null && owner.texts.Count < 4) owner.texts.Add(OneLine(t.Value));
			}

			sb.Append("texts:\n");
			foreach (var t in texts)
			{
				sb.Append("  \"").Append(OneLine(t.Value)).Append("\" at ").Append(Pixels(t.Key.x)).Append(',').Append(Pixels(t.Key.y));
				// a collider nearer than the text at its point (e.g. a panel laid over it)
				float cz;
				Collider cover = Engine.Raycast(t.Key, out cz);
				if (cover != null && cz < cam.transform.position.z + t.Key.z - 0.01f) sb.Append(" (covered by \"").Append(cover.gameObject.name).Append("\")");
				sb.Append('\n');
			}

			if (Engine.guiDrawn.Count > 0)
			{
				sb.Append("gui:\n");
				foreach (var it in Engine.guiDrawn)
				{
					float x0 = it.rect.x, x1 = it.rect.x + it.rect.width;
					float y0 = Screen.height - it.rect.y - it.rect.height, y1 = Screen.height - it.rect.y;
					sb.Append("  ").Append(it.kind).Append(" \"").Append(OneLine(it.text ?? "")).Append("\" rect ")
					  .Append(Pixels(x0)).Append(',').Append(Pixels(y0)).Append(" - ").Append(Pixels(x1)).Append(',').Append(Pixels(y1))
					  .Append(" click ").Append(Pixels((x0 + x1) / 2)).Append(',').Append(Pixels((y0 + y1) / 2));
					if (it.focused) sb.Append(" (focused)");
					sb.Append('\n');
				}
			}

			list.Sort((a, b) => a.z != b.z ? a.z.CompareTo(b.z) : b.minY.CompareTo(a.minY));
			sb.Append("clickable (nearest first):\n");
			foreach (Reach r in list)
			{
				float cx = (r.minX + r.maxX) / 2, cy = (r.minY + r.maxY) / 2;
				Vector2 bestP = r.points[0];
				float bd = float.MaxValue;
				foreach (Vector2 p in r.points)
				{
					float d = (p.x - cx) * (p.x - cx) + (p.y - cy) * (p.y - cy);
					if (d < bd) { bd = d; bestP = p; }
				}
				sb.Append("  ").Append(Describe(r.c)).Append(" rect ")
				  .Append(Pixels(Math.Max(0f, r.minX - step / 2f))).Append(',').Append(Pixels(Math.Max(0f, r.minY - step / 2f))).Append(" - ")
				  .Append(Pixels(Math.Min(Screen.width, r.maxX + step / 2f))).Append(',').Append(Pixels(Math.Min(Screen.height, r.maxY + step / 2f)))
				  .Append(" click ").Append(Pixels(bestP.x)).Append(',').Append(Pixels(bestP.y))
				  .Append(" z ").Append(r.z.ToString("0.##", CultureInfo.InvariantCulture));
				if (r.texts.Count > 0) sb.Append(" texts \"").Append(string.Join("\" \"", r.texts)).Append('"');
				sb.Append('\n');
			}
			return sb.ToString();
		}

		static string OneLine(string s) { return s.Replace("\r", "").Replace("\n", "\\n"); }

		static string Describe(Collider c)
		{
			GameObject g = c.gameObject;
			var names = new List<string>();
			foreach (Component comp in g.components)
				if (comp is MonoBehaviour) names.Add(comp.GetType().Name);
			Transform p = g.transform.parent;
			if (names.Count == 0 && p != null)
				foreach (Component comp in p.gameObject.components)
					if (comp is MonoBehaviour) names.Add("^" + comp.GetType().Name);
			return "\"" + g.name + "\" " + c.GetType().Name + (names.Count > 0 ? " [" + string.Join(",", names) + "]" : "");
		}
	}
}
