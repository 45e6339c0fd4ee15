// Stand-in for UnityEngine.Object, GameObject, Component, Behaviour, MonoBehaviour, Transform and the
// coroutine yield types. Objects live in the engine's lists (Engine.cs) until destroyed; a destroyed
// object compares equal to null, as in the engine.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		string m_Name = string.Empty;
		internal bool destroyed;

		public string name
		{
			get { return NameGet(); }
			set { NameSet(value); }
		}
		internal virtual string NameGet() { return m_Name; }
		internal virtual void NameSet(string v) { m_Name = v; }

		public static void Destroy(Object obj) { if (!ReferenceEquals(obj, null)) Engine.QueueDestroy(obj); }

		public static void DontDestroyOnLoad(Object target)
		{
			GameObject go = target as GameObject;
			Component c = target as Component;
			if (c != null) go = c.gameObject;
			if (go != null) go.transform.Root.gameObject.keepOnLoad = true;
		}

		public static Object Instantiate(Object original)
		{
			if (original == null) throw new ArgumentException("The Object you want to instantiate is null.");
			GameObject g = original as GameObject;
			// Unlike Unity, which copies the whole hierarchy and every serialized field value,
			// this stub makes one GameObject with the same local transform values, adds a fresh
			// default component of each type, and copies no children.
			if (g != null)
			{
				GameObject copy = new GameObject(g.name + "(Clone)");
				copy.transform.localPosition = g.transform.localPosition;
				copy.transform.localRotation = g.transform.localRotation;
				copy.transform.localScale = g.transform.localScale;
				foreach (Component c in g.components)
					if (!(c is Transform)) copy.AddComponent(c.GetType());
				return copy;
			}
			// Unity clones a component's whole GameObject and returns the copied component. This
			// stub makes a shallow copy of the component itself, which still points at the
			// original GameObject and is not added to it.
			Object o = (Object)original.MemberwiseClone();
			o.destroyed = false;
			return o;
		}

		// against null, a destroyed object counts as null; two references compare by identity
		public static bool operator ==(Object a, Object b)
		{
			bool an = ReferenceEquals(a, null), bn = ReferenceEquals(b, null);
			if (an && bn) return true;
			if (bn) return a.destroyed;
			if (an) return b.destroyed;
			return ReferenceEquals(a, b);
		}
		public static bool operator !=(Object a, Object b) { return !(a == b); }
		public static implicit operator bool(Object o) { return !ReferenceEquals(o, null) && !o.destroyed; }
		public override bool Equals(object o) { Object other = o as Object; if (o != null && ReferenceEquals(other, null)) return false; return this == other; }
		public override int GetHashCode() { return base.GetHashCode(); }
		public override string ToString() { return name + " (" + GetType().FullName + ")"; }
	}

	public sealed class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		internal bool keepOnLoad;
		internal bool isPrefab;
		Transform m_Transform;

		public GameObject() : this("New Game Object") { }
		public GameObject(string name) : this(name, false) { }
		internal GameObject(string name, bool prefab)
		{
			this.name = name;
			isPrefab = prefab;
			m_Transform = new Transform();
			m_Transform.go = this;
			components.Add(m_Transform);
			if (!prefab) Engine.objects.Add(this);
		}

		public Transform transform { get { return m_Transform; } }
		public Camera camera { get { return (Camera)GetComponent(typeof(Camera)); } }
		public Renderer renderer { get { return (Renderer)GetComponent(typeof(Renderer)); } }
		public Animation animation { get { return (Animation)GetComponent(typeof(Animation)); } }

		public Component AddComponent(Type componentType)
		{
			if (componentType == null || !typeof(Component).IsAssignableFrom(componentType) || componentType.IsAbstract)
			{
				Debug.LogError("AddComponent: cannot add " + componentType);
				return null;
			}
			Component c = (Component)Activator.CreateInstance(componentType, true);
			c.go = this;
			components.Add(c);
			Engine.ComponentAdded(c);
			return c;
		}

		public Component AddComponent(string className)
		{
			Type t = Engine.FindComponentType(className);
			if (t == null)
			{
				Debug.LogError("AddComponent: script '" + className + "' not found");
				return null;
			}
			return AddComponent(t);
		}

		public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }

		public Component GetComponent(Type type)
		{
			if (type == null) return null;
			foreach (Component c in components)
				if (!c.destroyed && type.IsInstanceOfType(c)) return c;
			return null;
		}

		public Component GetComponent(string type)
		{
			foreach (Component c in components)
				if (!c.destroyed && c.GetType().Name == type) return c;
			Type t = Engine.FindComponentType(type);
			return t == null ? null : GetComponent(t);
		}

		/// <summary>
		/// Unity treats a name with slashes as a hierarchy path. This stub matches only the text
		/// after the last slash, against any object in any place in the hierarchy.
		/// </summary>
		public static GameObject Find(string name)
		{
			string last = name;
			int slash = name.LastIndexOf('/');
			if (slash >= 0) last = name.Substring(slash + 1);
			foreach (GameObject g in Engine.objects)
				if (!g.destroyed && g.name == last) return g;
			return null;
		}
	}

	public class Component : Object
	{
		internal GameObject go;

		public GameObject gameObject { get { return go; } }
		public Transform transform { get { return go == null ? null : go.transform; } }
		public Renderer renderer { get { return (Renderer)GetComponent(typeof(Renderer)); } }
		public Collider collider { get { return (Collider)GetComponent(typeof(Collider)); } }
		public Animation animation { get { return (Animation)GetComponent(typeof(Animation)); } }
		public Camera camera { get { return (Camera)GetComponent(typeof(Camera)); } }
		public Component GetComponent(Type type) { return go == null ? null : go.GetComponent(type); }
		public Component GetComponent(string type) { return go == null ? null : go.GetComponent(type); }

		internal override string NameGet() { return go == null ? base.NameGet() : go.name; }
		internal override void NameSet(string v) { if (go == null) base.NameSet(v); else go.name = v; }
	}

	public class Behaviour : Component
	{
		bool m_Enabled = true;
		public bool enabled { get { return m_Enabled; } set { m_Enabled = value; } }
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool started;

		public Coroutine StartCoroutine(IEnumerator routine)
		{
			Coroutine co = new Coroutine(this, routine);
			Engine.StartCoroutine(co);
			return co;
		}
	}

	public sealed class Coroutine
	{
		internal readonly MonoBehaviour owner;
		internal readonly Stack<IEnumerator> stack = new Stack<IEnumerator>();
		internal object waitingOn;
		internal float resumeAt;
		internal int yieldFrame;
		internal bool done;
		internal Coroutine(MonoBehaviour owner, IEnumerator routine) { this.owner = owner; stack.Push(routine); }
	}

	public sealed class WaitForSeconds
	{
		internal readonly float seconds;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	public sealed class AsyncOperation
	{
		internal bool done;
		public bool isDone { get { return done; } }
		/// <summary>
		/// In Unity, progress can report values between 0 and 1 while loading; this stub reports
		/// only 0 until the operation is done and 1 after.
		/// </summary>
		public float progress { get { return done ? 1f : 0f; } }
	}

	public sealed class Transform : Component
	{
		Vector3 m_LocalPosition = Vector3.zero;
		Quaternion m_LocalRotation = Quaternion.identity;
		Vector3 m_LocalScale = Vector3.one;
		Transform m_Parent;
		internal readonly List<Transform> children = new List<Transform>();

		internal Transform Root { get { Transform t = this; while (t.m_Parent != null) t = t.m_Parent; return t; } }
		internal Transform RawParent { get { return m_Parent; } }

		public Vector3 localPosition { get { return m_LocalPosition; } set { m_LocalPosition = value; } }
		public Quaternion localRotation { get { return m_LocalRotation; } set { m_LocalRotation = value; } }
		public Vector3 localScale { get { return m_LocalScale; } set { m_LocalScale = value; } }

		public Vector3 position
		{
			get { return m_Parent == null ? m_LocalPosition : m_Parent.TransformPoint(m_LocalPosition); }
			set { m_LocalPosition = m_Parent == null ? value : m_Parent.InverseTransformPoint(value); }
		}

		public Quaternion rotation
		{
			get { return m_Parent == null ? m_LocalRotation : m_Parent.rotation * m_LocalRotation; }
			set { m_LocalRotation = m_Parent == null ? value : Quaternion.Inverse(m_Parent.rotation) * value; }
		}

		public Vector3 eulerAngles
		{
			get { return rotation.eulerAngles; }
			set { rotation = Quaternion.Euler(value); }
		}

		internal Vector3 lossyScale
		{
			get
			{
				Vector3 s = m_LocalScale;
				for (Transform p = m_Parent; p != null; p = p.m_Parent) s = Vector3.Scale(s, p.m_LocalScale);
				return s;
			}
		}

		public Transform parent
		{
			get { return m_Parent; }
			set
			{
				if (ReferenceEquals(value, m_Parent)) return;
				for (Transform p = value; p != null; p = p.m_Parent) if (ReferenceEquals(p, this)) return;
				Vector3 wp = position;
				Quaternion wr = rotation;
				Vector3 ws = lossyScale;
				if (m_Parent != null) m_Parent.children.Remove(this);
				m_Parent = value;
				if (m_Parent != null) m_Parent.children.Add(this);
				position = wp;
				rotation = wr;
				if (m_Parent != null)
				{
					Vector3 ps = m_Parent.lossyScale;
					m_LocalScale = new Vector3(Div(ws.x, ps.x), Div(ws.y, ps.y), Div(ws.z, ps.z));
				}
				else m_LocalScale = ws;
			}
		}

		static float Div(float a, float b) { return b == 0f ? a : a / b; }

		// legacy: rotate about an axis through this transform's position, angle in radians
		public void RotateAround(Vector3 axis, float angle)
		{
			rotation = Quaternion.AngleAxis(angle * 57.29578f, axis) * rotation;
		}

		internal Vector3 TransformPoint(Vector3 p)
		{
			Vector3 local = m_LocalPosition + m_LocalRotation * Vector3.Scale(m_LocalScale, p);
			return m_Parent == null ? local : m_Parent.TransformPoint(local);
		}

		internal Vector3 InverseTransformPoint(Vector3 p)
		{
			if (m_Parent != null) p = m_Parent.InverseTransformPoint(p);
			Vector3 v = Quaternion.Inverse(m_LocalRotation) * (p - m_LocalPosition);
			return new Vector3(Div(v.x, m_LocalScale.x), Div(v.y, m_LocalScale.y), Div(v.z, m_LocalScale.z));
		}

		internal Vector3 InverseTransformDirection(Vector3 d)
		{
			if (m_Parent != null) d = m_Parent.InverseTransformDirection(d);
			Vector3 v = Quaternion.Inverse(m_LocalRotation) * d;
			return new Vector3(Div(v.x, m_LocalScale.x), Div(v.y, m_LocalScale.y), Div(v.z, m_LocalScale.z));
		}

		internal bool HasZeroScale()
		{
			for (Transform t = this; t != null; t = t.m_Parent)
				if (t.m_LocalScale.x == 0f || t.m_LocalScale.y == 0f || t.m_LocalScale.z == 0f) return true;
			return false;
		}
	}
}
