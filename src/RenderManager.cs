/*
 * Drives two off-screen cameras. A shared static list of DDGameObjectRTT objects each gets an x
 * offset from its list position, and every Update each object renders itself through the disabled
 * render camera. A second disabled camera renders the whole scene into an 800x600 texture shown on
 * a full-screen sprite between two bezels. Update turns that full-scene pass on whenever the
 * screen height is not 600. Awake must run before Update, because Update uses cameras and sprites
 * it creates.
 */
using System.Collections.Generic;
using UnityEngine;

internal class RenderManager : MonoBehaviour
{
	private bool setupComplete;

	/// <summary>
	/// The order of this list fixes each object's render position, so every add or remove
	/// repositions all entries.
	/// </summary>
	private static List<DDGameObjectRTT> renderList = new List<DDGameObjectRTT>();

	private static float startingDist = 100f;

	/// <summary>
	/// The offset for list index n is 100 + 30·n, so index 2 gets 160.
	/// </summary>
	private static float seperatorDist = 30f;

	private static GameObject fullSceneCamera = null;

	private static GameObject mainCamera = null;

	private static GameObject slutRenderCamera = null;

	private static SpriteBase fullSceneSprite;

	private static SpriteBase leftBezel;

	private static SpriteBase rightBezel;

	private static bool renderEntireScene = false;

	private static RenderTexture fullSceneTexture;

	public RenderManager()
	{
	}

	public static void AddToRenderList(DDGameObjectRTT _newRenderObject)
	{
		if (!renderList.Contains(_newRenderObject))
		{
			renderList.Add(_newRenderObject);
			ReorderRenderObjects();
		}
	}

	/// <summary>
	/// List.Insert throws if _renderIndex is negative or greater than the list count.
	/// </summary>
	public static void AddToRenderList(DDGameObjectRTT _newRenderObject, int _renderIndex)
	{
		if (!renderList.Contains(_newRenderObject))
		{
			renderList.Insert(_renderIndex, _newRenderObject);
			ReorderRenderObjects();
		}
	}

	public static void RemoveFromRenderList(DDGameObjectRTT _removeRenderObject)
	{
		if (renderList.Contains(_removeRenderObject))
		{
			renderList.Remove(_removeRenderObject);
			ReorderRenderObjects();
		}
	}

	/// <summary>
	/// Returns -1 for an object that is not in the list.
	/// </summary>
	public static int GetRenderIndex(DDGameObjectRTT _renderObject)
	{
		int result = -1;
		if (renderList.Contains(_renderObject))
		{
			result = renderList.IndexOf(_renderObject);
		}
		return result;
	}

	public static Camera GetRenderCamera()
	{
		return slutRenderCamera.camera;
	}

	/// <summary>
	/// GetRenderXOffset finds each entry already listed here, so its AddToRenderList call adds
	/// nothing and does not reorder again while this loop runs.
	/// </summary>
	private static void ReorderRenderObjects()
	{
		foreach (DDGameObjectRTT renderObject in renderList)
		{
			if (renderObject != null)
			{
				renderObject.ReorderRenderStaplePos(GetRenderXOffset(renderObject));
			}
		}
	}

	/// <summary>
	/// Adds an unknown object to the end of the list first, so this call never yields a negative
	/// index.
	/// </summary>
	public static float GetRenderXOffset(DDGameObjectRTT _renderObject)
	{
		AddToRenderList(_renderObject);
		int index = renderList.IndexOf(_renderObject);
		return startingDist + seperatorDist * index;
	}

	/// <summary>
	/// setupComplete is per instance, but the fields it fills are static, so a second instance's
	/// Awake would build the cameras and sprites again.
	/// </summary>
	public void SetupFullSceneRender()
	{
		if (!setupComplete)
		{
			fullSceneCamera = new GameObject();
			fullSceneCamera.AddComponent(typeof(Camera));
			fullSceneCamera.camera.orthographic = true;
			fullSceneCamera.camera.orthographicSize = 10f;
			fullSceneCamera.camera.backgroundColor = new Color(0f, 0f, 0f, 1f);
			// The texture's 800x600 size matches the aspect of 1.33333337 set below, and the
			// sprite of 26.666666 by 20 units that displays it.
			fullSceneTexture = new RenderTexture(800, 600, 24);
			fullSceneTexture.filterMode = FilterMode.Bilinear;
			fullSceneCamera.transform.position = NormalisePixels(new Vector3(13.333333f, 9.966666f, -20f));
			fullSceneCamera.camera.aspect = 1.33333337f;
			fullSceneCamera.camera.targetTexture = fullSceneTexture;
			fullSceneSprite = SpriteLoader.GetSpriteLoader().CreateBlankSprite(26.666666f, 20f, true);
			fullSceneSprite.Material.mainTexture = fullSceneTexture;
			fullSceneSprite.Material.color = new Color(1f, 1f, 1f, 1f);
			fullSceneSprite.transform.position = new Vector3(-0.033333335f, 0f, -18f);
			leftBezel = SpriteLoader.GetSpriteLoader().CreateSprite("textures/UI/BezelSheet", new Vector4(0f, 0f, 250f, 600f), 8.333333f, 20f);
			leftBezel.transform.position = new Vector3(-8.333333f, 0f, -18f);
			rightBezel = SpriteLoader.GetSpriteLoader().CreateSprite("textures/UI/BezelSheet", new Vector4(251f, 0f, 501f, 600f), 8.333333f, 20f);
			rightBezel.transform.position = new Vector3(26.666666f, 0f, -18f);
			fullSceneSprite.name = "FullSceneSprite";
			// Both start off. The camera renders only through the explicit Render call in Update,
			// and the sprite is shown only while full-scene mode is on.
			fullSceneSprite.renderer.enabled = false;
			fullSceneCamera.camera.enabled = false;
			mainCamera = GameObject.Find("Main Camera");
			mainCamera.AddComponent(typeof(MainCameraAttach));
			mainCamera.transform.position = NormalisePixels(new Vector3(13.333333f, 9.966666f, -20f));
			setupComplete = true;
		}
	}

	/// <summary>
	/// Snaps x and y to multiples of 0.033333335 (1/30), then truncates to two decimals after
	/// adding 0.01. For example, x 13.333333 becomes 400 steps, then 13.333334, then 13.34, and y
	/// 9.966666 becomes 299 steps, then 9.97.
	/// </summary>
	protected Vector3 NormalisePixels(Vector3 value)
	{
		float pixel = 0.033333335f;
		float newX = Mathf.Round(value.x / pixel);
		newX *= pixel;
		newX = (int)((newX + 0.01f) * 100f) / 100f;
		float newY = Mathf.Round(value.y / pixel);
		newY *= pixel;
		newY = (int)((newY + 0.01f) * 100f) / 100f;
		return new Vector3(newX, newY, value.z);
	}

	/// <summary>
	/// Update overwrites this flag every frame from the screen height, so a value set here lasts
	/// only until the next Update.
	/// </summary>
	public static void SetFullSceneRender(bool _renderToTexture)
	{
		renderEntireScene = _renderToTexture;
	}

	public static bool GetFullSceneRender()
	{
		return renderEntireScene;
	}

	/// <summary>
	/// The render camera is created disabled with a transparent background, so objects draw through
	/// it only when they call it in Update.
	/// </summary>
	public void Awake()
	{
		slutRenderCamera = new GameObject();
		slutRenderCamera.AddComponent(typeof(Camera));
		slutRenderCamera.camera.orthographic = true;
		slutRenderCamera.camera.backgroundColor = new Color(0f, 0f, 0f, 0f);
		slutRenderCamera.camera.farClipPlane = 50f;
		slutRenderCamera.camera.enabled = false;
		SetupFullSceneRender();
	}

	public void Update()
	{
		if (Screen.height == 600)
		{
			renderEntireScene = false;
		}
		else
		{
			renderEntireScene = true;
		}
		// Entries are not checked for null here, unlike in ReorderRenderObjects.
		foreach (DDGameObjectRTT renderObject in renderList)
		{
			renderObject.Render(slutRenderCamera.camera);
		}
		if (renderEntireScene)
		{
			// The sprite is hidden while the camera renders, so it is not drawn into the texture
			// it displays. It is then shown again.
			fullSceneSprite.renderer.enabled = false;
			fullSceneCamera.camera.Render();
			fullSceneSprite.renderer.enabled = true;
		}
		else
		{
			fullSceneSprite.renderer.enabled = false;
		}
	}
}
