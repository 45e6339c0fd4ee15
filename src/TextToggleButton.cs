using UnityEngine;

/// <summary>
/// A toggle button that shows a caption through a TextMeshBase and greys it out while disabled.
/// </summary>
public class TextToggleButton : ToggleButton
{
	protected string text;
	protected TextMeshBase textMesh;	// The Mesh where our text is displayed

	/**
	 * Text property as a string
	 * Dispatchers string properties to our TextMeshBase object
	 */
	public string Text
	{
		get { return text; }
		set
		{
			text = value;
			// Text may be assigned before the mesh exists; the value is kept and pushed through
			// later.
			if (textMesh != null)
			{
				textMesh.Text = text;
			}
		}
	}

	public override float Width
	{
		get { return base.Width; }
		set
		{
			base.Width = value;
			if (currentSprite != null)
			{
				// The current sprite is stretched along x to the new width.
				currentSprite.transform.localScale = new Vector3(Width, 1, 1);
			}
		}
	}
	
	// Create a new instance of this class
	public static TextToggleButton CreateNew(float _width, float _height, string _text)
	{
		return CreateNew (_width, _height, _text, "fonts/Arial 32");
	}
	
	// Create a new instance of this class but with different font
	public static TextToggleButton CreateNew(float _width, float _height, string _text, string _fontPath)
	{
		// Hold the button sprites here
		GameObject obj = new GameObject("TextToggleButton");
		TextToggleButton ttb = (TextToggleButton)obj.AddComponent(typeof(TextToggleButton));
		
		// These are the texture paths we will use
		ttb.normalTexture = "textures/UI/buttons/buttonFrame";
		ttb.mouseOverTexture = "textures/UI/buttons/buttonFrameHover";
		ttb.clickedTexture = "textures/UI/buttons/buttonFrameClicked";
		ttb.disabledTexture = "textures/UI/buttons/buttonFrameDisabled";
		
		// Create all the sprites up front
		ttb.normalSprite = SpriteLoader.GetSpriteLoader().CreateBorderedSprite(ttb.normalTexture, new Vector4(0, 0, 32, 32), _width, _height, 8, 8, true);
		ttb.AddChild(ttb.normalSprite);
		ttb.normalSprite.transform.localPosition = new Vector3(0, 0, 0.2f);
		ttb.normalSprite.Visible = false;

		ttb.mouseOverSprite = SpriteLoader.GetSpriteLoader().CreateBorderedSprite(ttb.mouseOverTexture, new Vector4(0, 0, 32, 32), _width, _height, 8, 8, true);
		ttb.AddChild(ttb.mouseOverSprite);
		ttb.mouseOverSprite.transform.localPosition = new Vector3(0, 0, 0.2f);
		ttb.mouseOverSprite.Visible = false;
		
		ttb.clickedSprite = SpriteLoader.GetSpriteLoader().CreateBorderedSprite(ttb.clickedTexture, new Vector4(0, 0, 32, 32), _width, _height, 8, 8, true);
		ttb.AddChild(ttb.clickedSprite);
		ttb.clickedSprite.transform.localPosition = new Vector3(0, 0, 0.2f);
		ttb.clickedSprite.Visible = false;

		ttb.disabledSprite = SpriteLoader.GetSpriteLoader().CreateBorderedSprite(ttb.disabledTexture, new Vector4(0, 0, 32, 32), _width, _height, 8, 8, true);
		ttb.AddChild(ttb.disabledSprite);
		ttb.disabledSprite.transform.localPosition = new Vector3(0, 0, 0.2f);
		ttb.disabledSprite.Visible = false;

		// The toggled state uses the clicked frame texture.
		ttb.toggleSprite = SpriteLoader.GetSpriteLoader().CreateBorderedSprite(ttb.clickedTexture, new Vector4(0, 0, 32, 32), _width, _height, 8, 8, true);
		ttb.AddChild(ttb.toggleSprite);
		ttb.toggleSprite.transform.localPosition = new Vector3(0, 0, 0.2f);
		ttb.toggleSprite.Visible = false;
		
		// Set the default sprite
		ttb.currentSprite = ttb.normalSprite;
		
		// We need to add in our collider and buttonattach to the selected current object in order to register click and over events
		ButtonAttach b = (ButtonAttach)ttb.currentSprite.gameObject.AddComponent(typeof(ButtonAttach));
      	ttb.currentSprite.gameObject.AddComponent(typeof(BoxCollider));
		b.Button = ttb;

		// Create our text to display
		// Create the textmeshbase
		ttb.textMesh = TextMeshBase.CreateNew(_fontPath);
		ttb.AddChild(ttb.textMesh);
		// Text is set after the mesh is created and added, so the caption reaches the mesh.
		ttb.Text = _text;

		ttb.width = _width;
		ttb.height = _height;
		// width and height are set before PositionText because the centring reads them.
		ttb.PositionText();
		return ttb;
	}
	
	/**
	* Positions the textmesh in the middle
	* As we dont know the true bounds of the text, we have to guess
	*/
	protected virtual void PositionText()
	{
		textMesh.transform.localPosition = new Vector3((width / 2.0f) - textMesh.Width / 2,
			height - ((height / 2.0f) - textMesh.Height / 2), -0.2f);
	}

	public override void MouseOut()
	{
		base.MouseOut();
	}

	public override void LookEnabled()
	{
		base.LookEnabled();

		// Changing DefaultColor re-runs the Text setter, which rebuilds the caption in the new
		// colour.
		textMesh.DefaultColor = new Color(1, 1, 1);
	}

	public override void LookDisabled()
	{
		base.LookDisabled();

		textMesh.DefaultColor = new Color(0.5F, 0.5F, 0.5F);
	}
}
