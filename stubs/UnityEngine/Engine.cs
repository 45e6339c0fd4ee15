// Stand-in for the engine's player loop (internal): object lists, message dispatch by reflection,
// coroutines, destruction, scene loads, input state, IMGUI fields, collider hit-tests and resources.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Reflection;

namespace UnityEngine
{
	internal static class Engine
	{
		internal static readonly List<GameObject> objects = new List<GameObject>();
		internal static readonly List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
		static readonly List<Coroutine> coroutines = new List<Coroutine>();
		static readonly List<Object> destroyQueue = new List<Object>();
		internal static readonly Dictionary<string, Action> scenes = new Dictionary<string, Action>();
		internal static string currentScene = string.Empty;
		internal static string pendingScene;
		internal static AsyncOperation pendingOp;
		static bool inFrame;
		internal static int frameCount;

		internal static float time, deltaTime, levelLoadTime;

		// input: the state of this frame and of the previous one
		internal static Vector3 mouse;
		internal static bool[] buttons = new bool[3], prevButtons = new bool[3];
		internal static HashSet<KeyCode> keys = new HashSet<KeyCode>(), prevKeys = new HashSet<KeyCode>();
		internal static string inputString = string.Empty;
		internal static float scroll;
		internal static Vector3 nextMouse;
		internal static bool[] nextButtons = new bool[3];
		internal static HashSet<KeyCode> nextKeys = new HashSet<KeyCode>();
		internal static string nextInputString = string.Empty;
		internal static float nextScroll;

		internal static bool quitRequested, quitCancelled;

		// ---------------------------------------------------------------- logging
		internal static Action<string> logSink = s => Console.Error.WriteLine(s);
		internal static void Log(string prefix, object message)
		{
			logSink(prefix + (message == null ? "Null" : message.ToString()));
		}

		// ---------------------------------------------------------------- types
		static Dictionary<string, Type> typeCache = new Dictionary<string, Type>();
		internal static Type FindComponentType(string name)
		{
			Type t;
			if (typeCache.TryGetValue(name, out t)) return t;
			if (name == "EllipsoidParticleEmitter") t = typeof(EllipsoidParticleEmitter);
			else if (name == "MeshParticleEmitter") t = typeof(MeshParticleEmitter);
			else
			{
				foreach (Assembly a in AppDomain.CurrentDomain.GetAssemblies())
				{
					Type[] types;
					try { types = a.GetTypes(); }
					catch (ReflectionTypeLoadException e) { types = e.Types; }
					foreach (Type x in types)
						if (x != null && (x.Name == name || x.FullName == name) && typeof(Component).IsAssignableFrom(x)) { t = x; break; }
					if (t != null) break;
				}
			}
			if (t == null && Assembly.GetEntryAssembly() != null)
			{
				// a game assembly that nothing has touched yet is not loaded
				foreach (AssemblyName an in Assembly.GetEntryAssembly().GetReferencedAssemblies())
				{
					Assembly a;
					try { a = Assembly.Load(an); } catch (Exception) { continue; }
					foreach (Type x in a.GetTypes())
						if ((x.Name == name || x.FullName == name) && typeof(Component).IsAssignableFrom(x)) { t = x; break; }
					if (t != null) break;
				}
			}
			if (t != null) typeCache[name] = t;
			return t;
		}

		// ---------------------------------------------------------------- messages
		static readonly Dictionary<KeyValuePair<Type, string>, MethodInfo> methodCache = new Dictionary<KeyValuePair<Type, string>, MethodInfo>();
		internal static MethodInfo FindMessage(Type type, string name)
		{
			var key = new KeyValuePair<Type, string>(type, name);
			MethodInfo m;
			if (methodCache.TryGetValue(key, out m)) return m;
			for (Type t = type; t != null && t != typeof(MonoBehaviour); t = t.BaseType)
			{
				m = t.GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly, null, Type.EmptyTypes, null);
				if (m != null) break;
			}
			methodCache[key] = m;
			return m;
		}

		internal static bool Send(MonoBehaviour mb, string message)
		{
			MethodInfo m = FindMessage(mb.GetType(), message);
			if (m == null) return false;
			try
			{
				object r = m.Invoke(mb, null);
				IEnumerator e = r as IEnumerator;
				if (e != null) mb.StartCoroutine(e);
			}
			catch (TargetInvocationException e)
			{
				LogException(e.InnerException ?? e);
			}
			return true;
		}

		internal static readonly Dictionary<string, int> exceptionCounts = new Dictionary<string, int>();
		internal static void LogException(Exception e)
		{
			// the same exception thrown every frame is printed three times, then counted silently
			string st = e.StackTrace ?? string.Empty;
			int nl = st.IndexOf('\n');
			string key = e.GetType().Name + e.Message + (nl > 0 ? st.Substring(0, nl) : st);
			int n;
			exceptionCounts.TryGetValue(key, out n);
			exceptionCounts[key] = ++n;
			if (n <= 3) Log("Exception: ", e.GetType().Name + ": " + e.Message + "\n" + st + (n == 3 ? "\n(further repeats of this exception are not printed)" : ""));
		}

		static void SendToObject(GameObject go, string message)
		{
			if (go == null) return;
			foreach (Component c in go.components.ToArray())
			{
				MonoBehaviour mb = c as MonoBehaviour;
				if (mb != null && !mb.destroyed) Send(mb, message);
			}
		}

		internal static void ComponentAdded(Component c)
		{
			BoxCollider box = c as BoxCollider;
			if (box != null)
			{
				MeshFilter mf = (MeshFilter)c.GetComponent(typeof(MeshFilter));
				if (mf != null && mf.sharedMesh != null && mf.sharedMesh.m_Vertices.Length > 0)
				{
					Bounds b = mf.sharedMesh.bounds;
					box.m_Size = b.size;
					box.center = b.center;
				}
			}
			MeshCollider mc = c as MeshCollider;
			if (mc != null)
			{
				MeshFilter mf = (MeshFilter)c.GetComponent(typeof(MeshFilter));
				mc.m_Mesh = mf == null ? null : mf.sharedMesh;
				mc.meshSet = true;
			}
			MonoBehaviour mb = c as MonoBehaviour;
			if (mb != null && !c.gameObject.isPrefab)
			{
				behaviours.Add(mb);
				// Only Awake is sent here; Unity also sends OnEnable right after Awake to an
				// enabled script.
				Send(mb, "Awake");
			}
		}

		// ---------------------------------------------------------------- destruction
		internal static void QueueDestroy(Object o)
		{
			if (o.destroyed) return;
			if (inFrame) { if (!destroyQueue.Contains(o)) destroyQueue.Add(o); }
			else DestroyNow(o);
		}

		static void FlushDestroys()
		{
			while (destroyQueue.Count > 0)
			{
				Object[] q = destroyQueue.ToArray();
				destroyQueue.Clear();
				foreach (Object o in q) DestroyNow(o);
			}
		}

		/// <summary>
		/// Destruction here sends no OnDisable or OnDestroy message, unlike Unity, which calls
		/// OnDestroy on each script of a destroyed object, so cleanup written there never runs
		/// under this stub.
		/// </summary>
		internal static void DestroyNow(Object o)
		{
			if (o.destroyed) return;
			GameObject go = o as GameObject;
			Component comp = o as Component;
			if (comp is Transform) { DestroyNow(comp.gameObject); return; }
			if (go != null)
			{
				foreach (Transform child in go.transform.children.ToArray()) DestroyNow(child.gameObject);
				Transform p = go.transform.RawParent;
				if (p != null) p.children.Remove(go.transform);
				go.destroyed = true;
				foreach (Component c in go.components) c.destroyed = true;
				objects.Remove(go);
				if (ReferenceEquals(lastHover, go)) lastHover = null;
				if (ReferenceEquals(mouseDownTarget, go)) mouseDownTarget = null;
				return;
			}
			o.destroyed = true;
			if (comp != null && comp.gameObject != null) comp.gameObject.components.Remove(comp);
		}

		// ---------------------------------------------------------------- coroutines
		internal static void StartCoroutine(Coroutine co)
		{
			Step(co);
			if (!co.done) coroutines.Add(co);
		}

		static void Step(Coroutine co)
		{
			while (co.stack.Count > 0)
			{
				if (co.owner.destroyed) { co.done = true; return; }
				IEnumerator e = co.stack.Peek();
				bool more;
				try { more = e.MoveNext(); }
				catch (Exception ex) { LogException(ex); co.done = true; return; }
				if (!more) { co.stack.Pop(); continue; }
				object y = e.Current;
				IEnumerator nested = y as IEnumerator;
				if (nested != null) { co.stack.Push(nested); continue; }
				co.waitingOn = y;
				co.yieldFrame = frameCount;
				WaitForSeconds w = y as WaitForSeconds;
				if (w != null) co.resumeAt = time + w.seconds;
				return;
			}
			co.done = true;
		}

		/// <summary>
		/// Any yield not listed below, such as null or WaitForEndOfFrame, resumes on the next
		/// frame's coroutine pass; Unity resumes WaitForEndOfFrame at the end of the same frame and
		/// WaitForFixedUpdate after a physics step.
		/// </summary>
		static bool Ready(Coroutine co)
		{
			if (co.owner.destroyed) return false;
			if (frameCount <= co.yieldFrame) return false;
			object y = co.waitingOn;
			if (y is WaitForSeconds) return time >= co.resumeAt;
			WWW w = y as WWW;
			if (w != null) return w.isDone;
			Coroutine c = y as Coroutine;
			if (c != null) return c.done;
			AsyncOperation a = y as AsyncOperation;
			if (a != null) return a.isDone;
			return true;
		}

		static void RunCoroutines()
		{
			foreach (Coroutine co in coroutines.ToArray())
			{
				if (co.owner.destroyed) co.done = true;
				if (co.done) continue;
				if (Ready(co)) Step(co);
			}
			coroutines.RemoveAll(c => c.done);
		}

		// ---------------------------------------------------------------- the frame
		static bool Live(MonoBehaviour mb) { return !mb.destroyed && mb.enabled; }

		/// <summary>
		/// The frame sends no FixedUpdate, unlike Unity, which calls it on each physics step;
		/// script work done there never runs under this stub.
		/// </summary>
		internal static void Frame(float dt)
		{
			inFrame = true;
			frameCount++;
			deltaTime = dt;
			time += dt;

			prevButtons = buttons; buttons = (bool[])nextButtons.Clone();
			prevKeys = keys; keys = new HashSet<KeyCode>(nextKeys);
			mouse = nextMouse;
			inputString = nextInputString; nextInputString = string.Empty;
			scroll = nextScroll; nextScroll = 0f;

			try
			{
				MousePass();
				FlushDestroys();

				foreach (MonoBehaviour mb in behaviours.ToArray())
					if (Live(mb) && !mb.started) { mb.started = true; Send(mb, "Start"); }
				FlushDestroys();
				foreach (MonoBehaviour mb in behaviours.ToArray())
					if (Live(mb) && mb.started) Send(mb, "Update");
				FlushDestroys();
				foreach (MonoBehaviour mb in behaviours.ToArray())
					if (Live(mb) && mb.started) Send(mb, "LateUpdate");
				FlushDestroys();
				RunCoroutines();
				FlushDestroys();
				RenderPass();
				FlushDestroys();
				GuiPass();
				FlushDestroys();
			}
			finally
			{
				behaviours.RemoveAll(b => b.destroyed);
				inFrame = false;
			}

			if (pendingScene != null)
			{
				string s = pendingScene;
				pendingScene = null;
				AsyncOperation op = pendingOp;
				pendingOp = null;
				LoadScene(s);
				if (op != null) op.done = true;
			}
		}

		// no drawing; cameras' scripts still get their render messages
		static void RenderPass()
		{
			// Only OnPreCull and OnPostRender are sent; Unity also sends OnPreRender,
			// OnRenderObject and OnRenderImage to camera scripts, which never run here.
			foreach (MonoBehaviour mb in behaviours.ToArray())
			{
				if (!Live(mb) || !mb.started) continue;
				Camera cam = mb.camera;
				if (cam == null || !cam.enabled) continue;
				Send(mb, "OnPreCull");
				Send(mb, "OnPostRender");
			}
		}

		/// <summary>
		/// After building the scene no OnLevelWasLoaded message is sent, unlike Unity, which sends
		/// it to the scripts after a level load.
		/// </summary>
		internal static void LoadScene(string name)
		{
			Action build;
			if (!scenes.TryGetValue(name, out build))
			{
				Log("Error: ", "Level '" + name + "' couldn't be loaded because it has not been registered");
				return;
			}
			foreach (GameObject g in objects.ToArray())
				if (!g.destroyed && !g.transform.Root.gameObject.keepOnLoad) DestroyNow(g);
			behaviours.RemoveAll(b => b.destroyed);
			coroutines.RemoveAll(c => c.owner.destroyed);
			currentScene = name;
			levelLoadTime = time;
			try { build(); }
			catch (Exception e) { LogException(e); }
		}

		internal static void Reset()
		{
			foreach (GameObject g in objects.ToArray()) DestroyNow(g);
			objects.Clear();
			behaviours.Clear();
			coroutines.Clear();
			destroyQueue.Clear();
			pendingScene = null;
			pendingOp = null;
			currentScene = string.Empty;
			frameCount = 0;
			time = deltaTime = levelLoadTime = 0f;
			mouse = nextMouse = Vector3.zero;
			buttons = new bool[3]; prevButtons = new bool[3]; nextButtons = new bool[3];
			keys = new HashSet<KeyCode>(); prevKeys = new HashSet<KeyCode>(); nextKeys = new HashSet<KeyCode>();
			inputString = nextInputString = nextGuiText = string.Empty;
			scroll = nextScroll = 0f;
			lastHover = mouseDownTarget = null;
			focus = null;
			guiDrawn = new List<GuiItem>();
			quitRequested = quitCancelled = false;
		}

		internal static void RequestQuit()
		{
			quitCancelled = false;
			foreach (MonoBehaviour mb in behaviours.ToArray())
				if (!mb.destroyed) Send(mb, "OnApplicationQuit");
			if (!quitCancelled) quitRequested = true;
		}

		// ---------------------------------------------------------------- mouse messages
		static GameObject lastHover, mouseDownTarget;

		static void MousePass()
		{
			Collider hit = Raycast(mouse, out _);
			GameObject hitGo = hit == null ? null : hit.gameObject;
			if (GetButtonDown0())
			{
				if (hitGo != null) { mouseDownTarget = hitGo; SendToObject(hitGo, "OnMouseDown"); }
			}
			else if (!buttons[0])
			{
				if (mouseDownTarget != null)
				{
					GameObject t = mouseDownTarget;
					mouseDownTarget = null;
					if (ReferenceEquals(t, hitGo)) SendToObject(t, "OnMouseUpAsButton");
					SendToObject(t, "OnMouseUp");
				}
			}
			else if (mouseDownTarget != null) SendToObject(mouseDownTarget, "OnMouseDrag");

			if (ReferenceEquals(hitGo, lastHover))
			{
				if (hitGo != null) SendToObject(hitGo, "OnMouseOver");
			}
			else
			{
				if (lastHover != null && !lastHover.destroyed) SendToObject(lastHover, "OnMouseExit");
				if (hitGo != null) { SendToObject(hitGo, "OnMouseEnter"); SendToObject(hitGo, "OnMouseOver"); }
			}
			lastHover = hitGo;
		}

		static bool GetButtonDown0() { return buttons[0] && !prevButtons[0]; }

		// ---------------------------------------------------------------- hit tests
		internal static Vector3 WorldRayOrigin(Camera cam, Vector3 screen)
		{
			return cam.ScreenToWorldPoint(new Vector3(screen.x, screen.y, 0f));
		}

		/// <summary>
		/// The pick ray here always runs along world +z from the screen point on the camera plane,
		/// unlike Unity's ScreenPointToRay, which follows the camera's view and spreads out in
		/// perspective; only box and mesh colliders can be hit, so sphere and capsule colliders
		/// never get mouse messages.
		/// </summary>
		internal static Collider Raycast(Vector3 screen, out float hitZ)
		{
			hitZ = float.PositiveInfinity;
			Camera cam = Camera.mainCamera;
			if (cam == null) return null;
			Vector3 o = WorldRayOrigin(cam, screen);
			float far = o.z + cam.farClipPlane;
			Collider best = null;
			foreach (Collider c in AllColliders())
			{
				float z;
				if (HitZ(c, o, out z) && z < hitZ && z <= far) { hitZ = z; best = c; }
			}
			return best;
		}

		internal static List<Collider> AllColliders()
		{
			var list = new List<Collider>();
			foreach (GameObject g in objects)
				if (!g.destroyed)
					foreach (Component c in g.components)
						if (c is Collider && !c.destroyed) list.Add((Collider)c);
			return list;
		}

		internal static bool LocalShape(Collider c, out Bounds b)
		{
			BoxCollider box = c as BoxCollider;
			if (box != null)
			{
				if (box.m_Size != null) { b = new Bounds(box.center, box.m_Size.Value); return true; }
				MeshFilter mf = (MeshFilter)c.GetComponent(typeof(MeshFilter));
				if (mf != null && mf.sharedMesh != null && mf.sharedMesh.m_Vertices.Length > 0) { b = mf.sharedMesh.bounds; return true; }
				b = new Bounds(Vector3.zero, Vector3.one);
				return true;
			}
			MeshCollider mc = c as MeshCollider;
			if (mc != null && mc.m_Mesh != null && mc.m_Mesh.m_Vertices.Length > 0) { b = mc.m_Mesh.bounds; return true; }
			b = new Bounds();
			return false;
		}

		internal static Mesh ColliderMesh(MeshCollider mc) { return mc.m_Mesh; }

		internal static Bounds WorldBounds(Transform t, Bounds local)
		{
			Vector3 mn = local.min, mx = local.max;
			Vector3 wmin = new Vector3(float.MaxValue, float.MaxValue, float.MaxValue), wmax = -wmin;
			for (int i = 0; i < 8; i++)
			{
				Vector3 p = t.TransformPoint(new Vector3((i & 1) == 0 ? mn.x : mx.x, (i & 2) == 0 ? mn.y : mx.y, (i & 4) == 0 ? mn.z : mx.z));
				wmin = new Vector3(Math.Min(wmin.x, p.x), Math.Min(wmin.y, p.y), Math.Min(wmin.z, p.z));
				wmax = new Vector3(Math.Max(wmax.x, p.x), Math.Max(wmax.y, p.y), Math.Max(wmax.z, p.z));
			}
			return Bounds.FromMinMax(wmin, wmax);
		}

		// the ray starts at o (camera plane) and runs along +z; returns the world z of the entry point
		internal static bool HitZ(Collider c, Vector3 o, out float z)
		{
			z = 0f;
			Transform t = c.transform;
			if (t.HasZeroScale()) return false;
			if (c is BoxCollider)
			{
				Bounds b;
				LocalShape(c, out b);
				Vector3 lo = t.InverseTransformPoint(o);
				Vector3 ld = t.InverseTransformDirection(Vector3.forward);
				Vector3 mn = b.min, mx = b.max;
				double tmin = double.NegativeInfinity, tmax = double.PositiveInfinity;
				if (!Slab(lo.x, ld.x, mn.x, mx.x, ref tmin, ref tmax)) return false;
				if (!Slab(lo.y, ld.y, mn.y, mx.y, ref tmin, ref tmax)) return false;
				if (!Slab(lo.z, ld.z, mn.z, mx.z, ref tmin, ref tmax)) return false;
				if (tmin < 0) return false;
				z = (float)(o.z + tmin);
				return true;
			}
			MeshCollider mc = c as MeshCollider;
			if (mc != null && mc.m_Mesh != null)
			{
				Vector3[] v = mc.m_Mesh.m_Vertices;
				int[] tri = mc.m_Mesh.m_Triangles;
				Vector3[] w = new Vector3[v.Length];
				for (int i = 0; i < v.Length; i++) w[i] = t.TransformPoint(v[i]);
				bool found = false;
				float best = float.PositiveInfinity;
				for (int i = 0; i + 2 < tri.Length; i += 3)
				{
					int ia = tri[i], ib = tri[i + 1], ic = tri[i + 2];
					if (ia < 0 || ib < 0 || ic < 0 || ia >= w.Length || ib >= w.Length || ic >= w.Length) continue;
					float hz;
					if (TriangleZ(w[ia], w[ib], w[ic], o.x, o.y, out hz) && hz >= o.z && hz < best) { best = hz; found = true; }
				}
				z = best;
				return found;
			}
			return false;
		}

		static bool Slab(float o, float d, float mn, float mx, ref double tmin, ref double tmax)
		{
			const float eps = 1e-5f;
			if (Math.Abs(d) < 1e-12f) return o >= mn - eps && o <= mx + eps;
			double t1 = (mn - o) / (double)d, t2 = (mx - o) / (double)d;
			if (t1 > t2) { double s = t1; t1 = t2; t2 = s; }
			if (t1 > tmin) tmin = t1;
			if (t2 < tmax) tmax = t2;
			return tmin <= tmax + eps;
		}

		static bool TriangleZ(Vector3 a, Vector3 b, Vector3 c, float x, float y, out float z)
		{
			z = 0f;
			double d = (b.y - c.y) * (a.x - c.x) + (c.x - b.x) * (a.y - c.y);
			if (Math.Abs(d) < 1e-12) return false;
			double l1 = ((b.y - c.y) * (x - c.x) + (c.x - b.x) * (y - c.y)) / d;
			double l2 = ((c.y - a.y) * (x - c.x) + (a.x - c.x) * (y - c.y)) / d;
			double l3 = 1 - l1 - l2;
			const double eps = -1e-6;
			if (l1 < eps || l2 < eps || l3 < eps) return false;
			z = (float)(l1 * a.z + l2 * b.z + l3 * c.z);
			return true;
		}

		// ---------------------------------------------------------------- IMGUI
		internal static Event currentEvent;
		static MonoBehaviour guiOwner;
		static int guiIndex;
		internal static string nextGuiText = string.Empty;
		static int backspaces;
		static KeyValuePair<MonoBehaviour, int>? focus;
		static HashSet<KeyValuePair<MonoBehaviour, int>> fieldsThisFrame = new HashSet<KeyValuePair<MonoBehaviour, int>>();
		internal class GuiItem { public string kind; public Rect rect; public string text; public bool focused; }
		internal static List<GuiItem> guiDrawn = new List<GuiItem>(), guiDrawing = new List<GuiItem>();

		/// <summary>
		/// One Layout event is sent per frame, ahead of all the others, while Unity sends a Layout
		/// before each event; no ScrollWheel, MouseDrag or character events are sent, and typed
		/// text reaches a focused field only during the Layout pass.
		/// </summary>
		static void GuiPass()
		{
			var events = new List<Event>();
			Vector2 gm = new Vector2(mouse.x, Screen.height - mouse.y);
			events.Add(new Event { type = EventType.Layout, mousePosition = gm });
			if (buttons[0] && !prevButtons[0]) events.Add(new Event { type = EventType.MouseDown, mousePosition = gm });
			if (!buttons[0] && prevButtons[0]) events.Add(new Event { type = EventType.MouseUp, mousePosition = gm });
			foreach (KeyCode k in keys) if (!prevKeys.Contains(k)) events.Add(new Event { type = EventType.KeyDown, keyCode = k, mousePosition = gm });
			foreach (KeyCode k in prevKeys) if (!keys.Contains(k)) events.Add(new Event { type = EventType.KeyUp, keyCode = k, mousePosition = gm });
			events.Add(new Event { type = EventType.Repaint, mousePosition = gm });

			var receivers = new List<MonoBehaviour>();
			foreach (MonoBehaviour mb in behaviours.ToArray())
				if (Live(mb) && mb.started && FindMessage(mb.GetType(), "OnGUI") != null) receivers.Add(mb);

			// the keyboard focus stays with its script while that script is still drawing
			if (focus != null && !receivers.Contains(focus.Value.Key)) focus = null;
			fieldsThisFrame = new HashSet<KeyValuePair<MonoBehaviour, int>>();
			guiDrawing = new List<GuiItem>();
			if (keys.Contains(KeyCode.Backspace) && !prevKeys.Contains(KeyCode.Backspace)) backspaces++;
			foreach (Event e in events)
			{
				currentEvent = e;
				foreach (MonoBehaviour mb in receivers)
				{
					if (mb.destroyed) continue;
					guiOwner = mb;
					guiIndex = 0;
					Send(mb, "OnGUI");
				}
				if (e.type == EventType.KeyDown && e.keyCode == KeyCode.Tab && focus != null && fieldsThisFrame.Count > 0)
				{
					// Tab moves the keyboard focus to the next field of the same script
					var next = new KeyValuePair<MonoBehaviour, int>(focus.Value.Key, focus.Value.Value + 1);
					focus = fieldsThisFrame.Contains(next) ? next : new KeyValuePair<MonoBehaviour, int>(focus.Value.Key, 0);
				}
			}
			currentEvent = null;
			guiOwner = null;
			nextGuiText = string.Empty;
			backspaces = 0;
			guiDrawn = guiDrawing;
		}

		internal static void GuiDrawn(string kind, Rect r, string text)
		{
			if (currentEvent != null && currentEvent.type == EventType.Repaint)
				guiDrawing.Add(new GuiItem { kind = kind, rect = r, text = text });
		}

		internal static string GuiField(Rect r, string text, bool password)
		{
			if (currentEvent == null || guiOwner == null) return text;
			var id = new KeyValuePair<MonoBehaviour, int>(guiOwner, guiIndex++);
			fieldsThisFrame.Add(id);
			if (focus == null) focus = id;
			if (currentEvent.type == EventType.MouseDown && r.Contains(currentEvent.mousePosition)) focus = id;
			bool focused = focus != null && focus.Value.Equals(id);
			if (focused && currentEvent.type == EventType.Layout)
			{
				while (backspaces > 0 && text.Length > 0) { text = text.Substring(0, text.Length - 1); backspaces--; }
				backspaces = 0;
				if (nextGuiText.Length > 0) { text += nextGuiText; nextGuiText = string.Empty; }
			}
			GuiDrawn(password ? "password field" : "text field", r, password ? new string('*', text.Length) : text);
			if (currentEvent.type == EventType.Repaint) guiDrawing[guiDrawing.Count - 1].focused = focused;
			return text;
		}

		// ---------------------------------------------------------------- files
		// seconds = last page's granule position / sample rate of the Vorbis identification header
		static float OggLength(string file)
		{
			try
			{
				byte[] b = File.ReadAllBytes(file);
				int rate = 0;
				for (int i = 0; i + 16 < b.Length && i < 4096; i++)
					if (b[i] == 1 && b[i + 1] == 'v' && b[i + 2] == 'o' && b[i + 3] == 'r' && b[i + 4] == 'b' && b[i + 5] == 'i' && b[i + 6] == 's')
					{ rate = BitConverter.ToInt32(b, i + 12); break; }
				for (int i = b.Length - 27; i >= 0; i--)
					if (b[i] == 'O' && b[i + 1] == 'g' && b[i + 2] == 'g' && b[i + 3] == 'S')
					{
						long g = BitConverter.ToInt64(b, i + 6);
						return rate > 0 && g > 0 ? (float)((double)g / rate) : 0f;
					}
			}
			catch (IOException) { }
			return 0f;
		}

		internal static string DataDir
		{
			get
			{
				string d = Environment.GetEnvironmentVariable("GAME_DATA_DIR");
				if (string.IsNullOrEmpty(d)) d = Path.Combine(AppContext.BaseDirectory, "Data");
				return d;
			}
		}

		static string resourceRoot;
		static Dictionary<string, string> resourceIndex;

		internal static string ResourceRoot
		{
			get
			{
				if (resourceRoot == null)
				{
					string r = Environment.GetEnvironmentVariable("GAME_RESOURCES");
					if (string.IsNullOrEmpty(r))
					{
						for (DirectoryInfo d = new DirectoryInfo(AppContext.BaseDirectory); d != null; d = d.Parent)
						{
							string c = Path.Combine(d.FullName, "Resources");
							if (Directory.Exists(c)) { r = c; break; }
						}
					}
					resourceRoot = r ?? string.Empty;
				}
				return resourceRoot;
			}
		}

		static Dictionary<string, string> ResourceIndex
		{
			get
			{
				if (resourceIndex == null)
				{
					resourceIndex = new Dictionary<string, string>();
					string root = ResourceRoot;
					if (root.Length > 0 && Directory.Exists(root))
					{
						var files = new List<string>(Directory.GetFiles(root, "*", SearchOption.AllDirectories));
						files.Sort(StringComparer.Ordinal);
						foreach (string f in files)
						{
							if (f.EndsWith(".meta", StringComparison.OrdinalIgnoreCase)) continue;
							string rel = Path.GetRelativePath(root, f).Replace('\\', '/');
							string ext = Path.GetExtension(rel);
							string key = (ext.Length > 0 ? rel.Substring(0, rel.Length - ext.Length) : rel).ToLowerInvariant();
							if (!resourceIndex.ContainsKey(key)) resourceIndex[key] = f;
						}
					}
				}
				return resourceIndex;
			}
		}

		internal static Object LoadResource(string path)
		{
			if (path == null) return null;
			string key = path.Replace('\\', '/').Trim('/').ToLowerInvariant();
			string file;
			if (!ResourceIndex.TryGetValue(key, out file)) return null;
			string name = Path.GetFileNameWithoutExtension(file);
			Object res;
			switch (Path.GetExtension(file).ToLowerInvariant())
			{
				case ".txt":
					res = new TextAsset { m_Text = File.ReadAllText(file) };
					break;
				// Only width and height are read from the header; the texture gets no pixel data,
				// where Unity loads the image itself.
				case ".png":
					{
						int w = 0, h = 0;
						byte[] head = new byte[24];
						using (FileStream fs = File.OpenRead(file)) fs.ReadAtLeast(head, 24, false);
						if (head[1] == 'P' && head[2] == 'N' && head[3] == 'G')
						{
							w = (head[16] << 24) | (head[17] << 16) | (head[18] << 8) | head[19];
							h = (head[20] << 24) | (head[21] << 16) | (head[22] << 8) | head[23];
						}
						res = new Texture2D(w, h);
						break;
					}
				// Fonts and animation clips load empty here, with no glyphs or curves, unlike
				// Unity.
				case ".font": res = new Font(); break;
				case ".ogg": res = new AudioClip { m_Length = OggLength(file) }; break;
				case ".anim": res = new AnimationClip(); break;
				// No field values or child objects are restored, unlike Unity's serialized
				// prefabs.
				case ".prefab":
					{
						// a prefab file names the prefab's components, one a line (empty: a blank object)
						GameObject g = new GameObject(name, true);
						foreach (string line in File.ReadAllLines(file))
							if (line.Trim().Length > 0) g.AddComponent(line.Trim());
						res = g;
						break;
					}
				// Any other extension gives null, where Unity also loads materials, meshes and
				// other asset types.
				default: return null;
			}
			res.name = name;
			return res;
		}
	}
}
