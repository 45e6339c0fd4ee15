using UnityEngine;

// RTT version of TextMeshBase
public class TextMeshBaseRTT : DDGameObjectRTT
{
	protected float maxHeight;
            
	protected string text;
	protected Font font;
	protected bool stapleDestroyed;
	protected int currentScroll;
	protected float textWidth;
	protected Color textColor;

	// Protected Constructor
	// Use CreateNew to create a new TextMeshBaseRTT
	protected TextMeshBaseRTT()
	{

	}

	/**
	* Text property
	* Used to redraw the texture centaining the text we've specifed here.
	*/
	public string Text
	{
		get { return text; }
		set
		{
			// Now change the TextMeshBase object at our stapleParent reference point
			text = value;

			// The staple parent is destroyed after each render, so the next text change has to
			// build a fresh one with the stored font.
			if (stapleDestroyed)
			{
				stapleParent = TextMeshBase.CreateNew(font);
				stapleParent.Width = textWidth;
				((TextMeshBase)stapleParent).DefaultColor = textColor;
				stapleDestroyed = false;
			}

			((TextMeshBase)stapleParent).Text = value;

			// Resize
			height = stapleParent.Height;
			// The texture is rebuilt at the new text height before rendering, because its size
			// depends on stapleParent.Height.
			SetupRenderObjects(-1);
			
			// Redraw
			Render(RenderManager.GetRenderCamera());
			
			// Remove the stapleParent
			textWidth = stapleParent.Width;
			textColor = ((TextMeshBase)stapleParent).DefaultColor;
			stapleParent.Visible = false;
			stapleParent.Destroy();
			stapleDestroyed = true;

			// This is a one-shot render; leaving the object in the render list would make it
			// redraw from a destroyed source.
			RenderManager.RemoveFromRenderList(this);
			
			// Position ourselves and get ready to input text
			SetTextScroll(0);

		}
	}

	// Override the default height
	public override float Height
	{
		// The height of the rendered text is capped by maxHeight, which is what the Height setter
		// writes; any overflow is reached by scrolling.
		get { return Mathf.Min(height, maxHeight); }
		set { maxHeight = value; }
	}

	public override float Width
	{ get
		{ 
			if (stapleParent != null)
			{
				return stapleParent.Width;
			}
			return mySprite.Width;
		}
	  set { if (stapleDestroyed) { textWidth = value; } else { stapleParent.Width = value; } }
	}

	public Font Font
	{ get { return ((TextMeshBase)stapleParent).Font; } }

	public Color DefaultColor
	{ get { return ((TextMeshBase)stapleParent).DefaultColor; } set { if (stapleDestroyed) { textColor = value; } else { ((TextMeshBase)stapleParent).DefaultColor = value; } } }

	// Create a new instance of this class
	public static TextMeshBaseRTT CreateNew()
	{
		return CreateNew("fonts/Arial 24");
	}

	// Create a new instance of this class, using a custom font
	public static TextMeshBaseRTT CreateNew(string _fontPath)
	{
		return CreateNew((Font)Resources.Load(_fontPath));
	}

	// Create a new instance of this class, using a custom font
	public static TextMeshBaseRTT CreateNew(Font _font)
	{
		GameObject obj = new GameObject();
		TextMeshBaseRTT tmb = (TextMeshBaseRTT)obj.AddComponent(typeof(TextMeshBaseRTT));
		tmb.stapleParent = TextMeshBase.CreateNew(_font);
		((TextMeshBase)tmb.stapleParent).Text = "none";
		tmb.font = _font;
		// Width 800 is set while the staple parent exists, so it goes to the parent and sets the
		// wrap width.
		tmb.Width = 800;
		// Height 600 becomes maxHeight, the visible cap; it does not resize the text.
		tmb.Height = 600;
        
		// Set our name correctly
		tmb.name = "TextMeshBaseRTT";
			
		tmb.SetupRenderObjects(-1);
		
		tmb.stapleDestroyed = false;
		return tmb;
	}

	/**
	* Use this to set the default stuff on an object
	*/
	protected override void SetupDDGameObject()
	{
		Visible = true;
	}
	
	// Destroy this object and its children
	public override void Destroy()
	{
		if (myTexture != null)
		{
			myTexture.Release();
		}
		base.Destroy();
	}
	
	/**
	* Sets up the render objects - the sprite and texture, that are used to store the RTT
	*/
	protected override void SetupRenderObjects(int _renderIndex)
	{
		if (mySprite != null)
		{
			// Destroy Sprite
			mySprite.Destroy();
			mySprite = null;
			
			// Destroy Texture
			if (myTexture != null)
			{
				myTexture.Release();
			}
			myTexture = null;
		}

		// Make the size aligned evenly to pixels
		float pixelWidth = 1.0f / 30.0f;
		float newWidth = Mathf.Floor(Width / pixelWidth);
		// We need to make this an odd width so that it can be cetered correctly - slight floating point offset
		if (Mathf.FloorToInt(newWidth) % 2 == 0) { newWidth--; }
		newWidth = newWidth * pixelWidth;
		newWidth += (pixelWidth * 2.0f);
		
		float newHeight = Mathf.Floor(stapleParent.Height / pixelWidth);
		newHeight = newHeight * pixelWidth;
		newHeight += (pixelWidth * 2.0f);

		float myNewHeight = Mathf.Floor(Height / pixelWidth);
		myNewHeight = myNewHeight * pixelWidth;
		myNewHeight += (pixelWidth * 2.0f);

		
		// Setup the texture
		myTexture = new RenderTexture(Mathf.Max(Mathf.FloorToInt(newWidth * 30.0f), 1), Mathf.Max(Mathf.FloorToInt(newHeight * 30.0f), 1), 0);
		myTexture.filterMode = FilterMode.Point;

		// Setup the sprite for rendering
		mySprite = SpriteLoader.GetSpriteLoader().CreateBlankSprite(newWidth, myNewHeight, false);
		mySprite.Material.mainTexture = myTexture;
		mySprite.Material.color = new Color(1, 1, 1, 1);
		mySprite.transform.parent = transform;
		mySprite.transform.localPosition = new Vector3(0, 0, 0);

		if (_renderIndex >= 0)
		{
			RenderManager.AddToRenderList(this, _renderIndex);
		}
		else
		{
			RenderManager.AddToRenderList(this);
		}
	}
	
	/**
	 * Sets the scroll position
	 */
	public void SetTextScroll(int _scrolledPixels)
	{
		// Scroll is a pixel amount relative to the current position, clamped between 0 and the
		// texture height minus the visible height.
		currentScroll += _scrolledPixels;
		
		currentScroll = Mathf.Max(0, currentScroll);
		currentScroll = Mathf.Min(myTexture.height - (int)(Height * 30.0f), currentScroll);

		// The UVs are cropped only when the texture is taller than the visible height plus 2 px;
		// e.g. a 300 px texture with a 100 px view gives a scale of 102/300.
		if (myTexture.height > Height * 30 + 2)
		{
			float textureHeight = myTexture.height;
			float shaderHeight = Height * 30 + 2;

			mySprite.Material.mainTextureScale = new Vector2(1, shaderHeight / textureHeight);
			mySprite.Material.mainTextureOffset = new Vector2(0, 1 - currentScroll * (1f / textureHeight) - shaderHeight / textureHeight);
		}
	}

	// Redraw this sprite to the supplied camera
	public override void Render(Camera _myCamera)
	{
		// Work out how big the camera needs to be
		float pixelWidth = 1.0f / 30.0f;
		((TextMeshBase)stapleParent).NormalisePosition();

		float newHeight = Mathf.Floor(stapleParent.Height / pixelWidth);
		newHeight = newHeight * pixelWidth;
		newHeight += (pixelWidth * 2);
		
		// Get the width
		float newWidth = Mathf.Floor(Width / pixelWidth);
		newWidth = newWidth * pixelWidth;
		newWidth += (pixelWidth * 2);

		// Set the size
		_myCamera.orthographic = true;
		// The orthographic size is half the captured height, and the aspect ratio matches the
		// pixel-snapped width, so one texel maps to 1/30 of a unit.
		_myCamera.orthographicSize = newHeight / 2;
		_myCamera.aspect = newWidth / newHeight;

		// Set its position		
		float xpos = stapleParent.transform.position.x + newWidth / 2;
		float ypos = stapleParent.transform.position.y - newHeight / 2;
		
		xpos = Mathf.Floor(xpos / pixelWidth) * pixelWidth;
		ypos = Mathf.Floor(ypos / pixelWidth) * pixelWidth;
		
		_myCamera.gameObject.transform.position = new Vector3(xpos, ypos, -10);

		// Set it to draw to our texture
		_myCamera.targetTexture = myTexture;

		Shader shader = Shader.Find("Custom/GUI/Text Shader RTT");
		_myCamera.RenderWithShader(shader, string.Empty);
	}
	
	public void NormalisePosition()
	{
		float pixelWidth = 1.0f / 30.0f;
		float xpos = Mathf.Floor(transform.position.x / pixelWidth);
		xpos = xpos * pixelWidth;
		
		float ypos = Mathf.Floor(transform.position.y / pixelWidth);
		ypos = ypos * pixelWidth;
		
		transform.position = new Vector3(xpos, ypos, transform.position.z);
	}

	public void SetColor(Color _newColor)
	{
		mySprite.SetColor(_newColor);
	}
}
