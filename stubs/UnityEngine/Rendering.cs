// Stand-in for the UnityEngine camera, renderer, mesh, collider, text, animation, audio and legacy
// particle classes. Nothing is drawn or played: these hold data. Mesh keeps its arrays and bounds;
// colliders are hit-tested by EngineHost.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public sealed class Camera : Behaviour
	{
		float m_Size = 10f;
		public float farClipPlane = 1000f;
		/// <summary>
		/// New cameras here start orthographic, while a camera added in Unity starts in perspective
		/// mode.
		/// </summary>
		public bool orthographic = true;
		public Color backgroundColor = new Color(0.192f, 0.302f, 0.475f, 0f);
		public RenderTexture targetTexture;
		float m_Aspect = -1f;

		/// <summary>
		/// Returns the first live object named "Main Camera" that has a camera, or null. Unity's
		/// lookup goes by the MainCamera tag instead, so a renamed or differently tagged camera is
		/// found differently here.
		/// </summary>
		public static Camera mainCamera
		{
			get
			{
				foreach (GameObject g in Engine.objects)
					if (!g.destroyed && g.name == "Main Camera")
					{
						Camera c = g.camera;
						if (c != null) return c;
					}
				return null;
			}
		}

		public float orthographicSize { get { return m_Size; } set { m_Size = value; } }
		public int pixelWidth { get { return targetTexture != null ? targetTexture.width : Screen.width; } }
		public int pixelHeight { get { return targetTexture != null ? targetTexture.height : Screen.height; } }
		public float aspect { get { return m_Aspect > 0f ? m_Aspect : (float)pixelWidth / pixelHeight; } set { m_Aspect = value; } }
		public float GetScreenWidth() { return Screen.width; }
		public float GetScreenHeight() { return Screen.height; }
		public void Render() { }
		public void RenderWithShader(Shader shader, string replacementTag) { }

		float UnitsPerPixel { get { return 2f * m_Size / pixelHeight; } }

		/// <summary>
		/// Maps as an unrotated orthographic camera whatever orthographic, aspect or the rotation
		/// say, while Unity applies the camera's full projection and rotation. Example: with
		/// orthographicSize 10 and 600 pixels high, one pixel is 2*10/600 ≈ 0.0333 units. On an
		/// 800-wide screen, x = 500 is 100 pixels right of centre, so it lands 3.33 units right of
		/// the camera.
		/// </summary>
		public Vector3 ScreenToWorldPoint(Vector3 p)
		{
			Vector3 c = transform.position;
			float u = UnitsPerPixel;
			return new Vector3(c.x + (p.x - pixelWidth / 2f) * u, c.y + (p.y - pixelHeight / 2f) * u, c.z + p.z);
		}

		internal Vector3 WorldToScreenPoint(Vector3 w)
		{
			Vector3 c = transform.position;
			float u = UnitsPerPixel;
			return new Vector3((w.x - c.x) / u + pixelWidth / 2f, (w.y - c.y) / u + pixelHeight / 2f, w.z - c.z);
		}
	}

	public class Renderer : Component
	{
		bool m_Enabled = true;
		Material m_Material;
		bool m_Instanced;
		public bool enabled { get { return m_Enabled; } set { m_Enabled = value; } }
		// reading material makes this renderer's own copy of the shared (or assigned) material, as in the engine
		public Material material
		{
			get
			{
				if (m_Material == null) m_Material = new Material((Shader)null);
				else if (!m_Instanced)
				{
					Material copy = (Material)Instantiate(m_Material);
					copy.name = m_Material.name + " (Instance)";
					m_Material = copy;
				}
				m_Instanced = true;
				return m_Material;
			}
			set { m_Material = value; m_Instanced = false; }
		}
		public Material sharedMaterial { get { return m_Material; } set { m_Material = value; m_Instanced = false; } }
		public Bounds bounds
		{
			get
			{
				MeshFilter mf = (MeshFilter)GetComponent(typeof(MeshFilter));
				if (mf != null && mf.sharedMesh != null) return Engine.WorldBounds(transform, mf.sharedMesh.bounds);
				return new Bounds(transform.position, Vector3.zero);
			}
		}
	}

	public sealed class MeshRenderer : Renderer { }

	public sealed class TrailRenderer : Renderer
	{
		public float time = 5f;
		public bool autodestruct;
		public float startWidth = 1f;
		public float endWidth = 1f;
	}

	public sealed class ParticleRenderer : Renderer
	{
		public float uvAnimationCycles;
		public int uvAnimationXTile;
		public int uvAnimationYTile;
	}

	public sealed class Material : Object
	{
		public Shader shader;
		public Color color = Color.white;
		public Texture mainTexture;
		public Vector2 mainTextureOffset = new Vector2(0f, 0f);
		public Vector2 mainTextureScale = new Vector2(1f, 1f);
		public Material(Shader shader) { this.shader = shader; }
		/// <summary>
		/// Only "_Color" is kept, in color, and SetFloat drops its value; Unity stores any named
		/// property on the material.
		/// </summary>
		public void SetColor(string propertyName, Color value) { if (propertyName == "_Color") color = value; }
		public void SetFloat(string propertyName, float value) { }
	}

	public sealed class Shader : Object
	{
		/// <summary>
		/// Always gives a new shader carrying the name, even for a name no shader has, where Unity
		/// returns null.
		/// </summary>
		public static Shader Find(string name) { Shader s = new Shader(); s.name = name; return s; }
	}

	public class Texture : Object
	{
		internal int w, h;
		public int width { get { return w; } set { w = value; } }
		public int height { get { return h; } set { h = value; } }
		public FilterMode filterMode = FilterMode.Bilinear;
		public float mipMapBias;
	}

	public sealed class Texture2D : Texture
	{
		Color[] pixels;
		readonly bool mipmaps;
		public Texture2D(int width, int height, TextureFormat format, bool mipmap) { w = width; h = height; mipmaps = mipmap; }
		internal Texture2D(int width, int height) { w = width; h = height; mipmaps = false; }
		public int mipmapCount
		{
			get
			{
				if (!mipmaps) return 1;
				int n = 1, m = Math.Max(w, h);
				while (m > 1) { m >>= 1; n++; }
				return n;
			}
		}
		Color[] Pixels { get { if (pixels == null) pixels = new Color[Math.Max(0, w * h)]; return pixels; } }
		public Color[] GetPixels(int x, int y, int blockWidth, int blockHeight)
		{
			Color[] res = new Color[blockWidth * blockHeight];
			Color[] p = Pixels;
			for (int j = 0; j < blockHeight; j++)
				for (int i = 0; i < blockWidth; i++)
				{
					int sx = x + i, sy = y + j;
					if (sx >= 0 && sy >= 0 && sx < w && sy < h) res[j * blockWidth + i] = p[sy * w + sx];
				}
			return res;
		}
		public void SetPixels(int x, int y, int blockWidth, int blockHeight, Color[] colors)
		{
			Color[] p = Pixels;
			for (int j = 0; j < blockHeight; j++)
				for (int i = 0; i < blockWidth; i++)
				{
					int sx = x + i, sy = y + j;
					if (sx >= 0 && sy >= 0 && sx < w && sy < h) p[sy * w + sx] = colors[j * blockWidth + i];
				}
		}
		public void Apply() { }
	}

	public sealed class RenderTexture : Texture
	{
		public RenderTexture(int width, int height, int depth) { w = width; h = height; }
		public void Release() { }
	}

	public sealed class Mesh : Object
	{
		internal Vector3[] m_Vertices = new Vector3[0];
		Vector2[] m_Uv = new Vector2[0];
		Vector3[] m_Normals = new Vector3[0];
		internal int[] m_Triangles = new int[0];
		Bounds? m_Bounds;

		// the arrays are copied in and out, as in the engine
		public Vector3[] vertices { get { return (Vector3[])m_Vertices.Clone(); } set { m_Vertices = value == null ? new Vector3[0] : (Vector3[])value.Clone(); m_Bounds = null; } }
		public Vector2[] uv { get { return (Vector2[])m_Uv.Clone(); } set { m_Uv = value == null ? new Vector2[0] : (Vector2[])value.Clone(); } }
		public Vector3[] normals { get { return (Vector3[])m_Normals.Clone(); } set { m_Normals = value == null ? new Vector3[0] : (Vector3[])value.Clone(); } }
		public int[] triangles { get { return (int[])m_Triangles.Clone(); } set { m_Triangles = value == null ? new int[0] : (int[])value.Clone(); m_Bounds = null; } }

		public Bounds bounds
		{
			get
			{
				if (m_Bounds == null)
				{
					if (m_Vertices.Length == 0) m_Bounds = new Bounds(Vector3.zero, Vector3.zero);
					else
					{
						Vector3 mn = m_Vertices[0], mx = m_Vertices[0];
						foreach (Vector3 v in m_Vertices)
						{
							mn = new Vector3(Math.Min(mn.x, v.x), Math.Min(mn.y, v.y), Math.Min(mn.z, v.z));
							mx = new Vector3(Math.Max(mx.x, v.x), Math.Max(mx.y, v.y), Math.Max(mx.z, v.z));
						}
						m_Bounds = Bounds.FromMinMax(mn, mx);
					}
				}
				return m_Bounds.Value;
			}
			set { m_Bounds = value; }
		}
	}

	public sealed class MeshFilter : Component
	{
		Mesh m_Mesh;
		public Mesh mesh { get { if (m_Mesh == null) m_Mesh = new Mesh(); return m_Mesh; } set { m_Mesh = value; } }
		public Mesh sharedMesh { get { return m_Mesh; } set { m_Mesh = value; } }
	}

	public class Collider : Component
	{
		public Bounds bounds
		{
			get
			{
				Bounds b;
				if (!Engine.LocalShape(this, out b)) return new Bounds(transform.position, Vector3.zero);
				return Engine.WorldBounds(transform, b);
			}
		}
	}

	public sealed class BoxCollider : Collider
	{
		internal Vector3? m_Size;
		internal Vector3 center;
		public Vector3 size
		{
			get { Bounds b; if (m_Size == null && Engine.LocalShape(this, out b)) return b.size; return m_Size ?? Vector3.zero; }
			set { m_Size = value; }
		}
	}

	public sealed class MeshCollider : Collider
	{
		internal Mesh m_Mesh;
		internal bool meshSet;
		public Mesh sharedMesh { get { return Engine.ColliderMesh(this); } set { m_Mesh = value; meshSet = true; } }
	}

	public sealed class TextMesh : Component
	{
		public string text = string.Empty;
		public Font font;
	}

	public sealed class Font : Object
	{
		// a font comes with its material and glyph texture
		public Material material = new Material((Shader)null) { mainTexture = new Texture2D(256, 256) };
		/// <summary>
		/// Reports every character as present, while Unity checks the font's glyphs.
		/// </summary>
		public bool HasCharacter(char c) { return true; }
	}

	public sealed class TextAsset : Object
	{
		internal string m_Text = string.Empty;
		public string text { get { return m_Text; } }
	}

	public sealed class AnimationClip : Object { }

	public sealed class Animation : Behaviour
	{
		readonly Dictionary<string, AnimationClip> clips = new Dictionary<string, AnimationClip>();
		/// <summary>
		/// Never reports playing, and Play only tells whether a clip was added under that name;
		/// Unity actually plays the clip.
		/// </summary>
		public bool isPlaying { get { return false; } }
		public void AddClip(AnimationClip clip, string newName) { clips[newName] = clip; }
		public bool Play(string animation) { return clips.ContainsKey(animation); }
		public void Stop(string name) { }
	}

	public sealed class AudioClip : Object
	{
		internal float m_Length;
		internal WWW source;
		public float length { get { return m_Length; } }
		public bool isReadyToPlay { get { return source == null || (source.isDone && source.error == null); } }
	}

	public sealed class AudioSource : Behaviour
	{
		public AudioClip clip;
		public float volume = 1f;
		public bool loop;
		public float time;
		public bool playOnAwake = true;
		bool playing;
		public bool isPlaying { get { return playing; } }
		/// <summary>
		/// Playing is only a flag. Time does not advance, and the flag stays set after the clip
		/// would end, while Unity clears isPlaying when a non-looping clip finishes.
		/// </summary>
		public void Play() { playing = clip != null; }
		public void Pause() { playing = false; }
		public void Stop() { playing = false; time = 0f; }
	}

	public sealed class AudioListener : Behaviour
	{
		public static float volume = 1f;
	}

	public class ParticleEmitter : Component
	{
		bool m_Enabled = true;
		public bool enabled { get { return m_Enabled; } set { m_Enabled = value; } }
		public bool emit = true;
		public float minSize = 0.1f, maxSize = 0.1f;
		public float minEnergy = 3f, maxEnergy = 3f;
		public float minEmission = 50f, maxEmission = 50f;
		public Vector3 worldVelocity, localVelocity, rndVelocity;
		public bool useWorldSpace = true;
		public bool rndRotation;
		public float angularVelocity, rndAngularVelocity;
		/// <summary>
		/// No particles are ever made: the count stays zero and Emit is ignored, unlike Unity's
		/// emitters.
		/// </summary>
		public int particleCount { get { return 0; } }
		public void Emit(Vector3 pos, Vector3 velocity, float size, float energy, Color color, float rotation, float angularVelocity) { }
	}

	internal sealed class EllipsoidParticleEmitter : ParticleEmitter { }
	internal sealed class MeshParticleEmitter : ParticleEmitter { }

	public sealed class ParticleAnimator : Component
	{
		public Color[] colorAnimation = new Color[5];
		public Vector3 force, rndForce;
		public float sizeGrow;
	}
}
