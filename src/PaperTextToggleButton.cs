/*
 * Toggle variant of the paper text button. CreateNew builds the same sheet-based normal, hover,
 * clicked, disabled and shadow sprites, plus a toggle sprite that reuses the clicked frame, and
 * adds a centred text mesh. The mouse overrides set the shifted flag and recentre the text
 * themselves. MouseDown shows the normal sprite when the button is toggled on and the clicked
 * sprite when it is off. Resizing goes through RebuildCurrentSprite, which replaces the current
 * sprite and redirects every state field that referred to it.
 */
using UnityEngine;

public class PaperTextToggleButton : ToggleButton 
{
	protected string text;
	protected TextMeshBase textMesh;
	/// <summary>
	/// True on hover and mouse-up, and cleared on mouse-down, mouse-out and enable. It decides
	/// whether shiftVector is added to the sprite and text positions.
	/// </summary>
	protected bool shifted;
	
	protected int variation;
	protected int numVariations = 3;
	protected Vector3 shiftVector = new Vector3(-0.05f, 0.05f, 0.0f);
	
	public PaperTextToggleButton()
	{
	}
	
	public string Text
	{
		get
		{
			return text;
		}
		set
		{
			text = value;
			if (textMesh != null) {
				textMesh.Text = text;
			}
			
			PositionText();
			
			// Assigning ButtonEnabled to itself reruns its setter with the current value after a
			// text change.
			ButtonEnabled = ButtonEnabled;
		}
	}
	
	public override float Width
	{
		get
		{
			return base.Width;
		}
		set
		{
			base.Width = value;
			// The sprite is rebuilt at the new width and current height before the text is
			// recentred inside it.
			RebuildCurrentSprite(value, Height);
			PositionText();
		}
	}

	public override float Height
	{
		get
		{
			return base.Height;
		}
		set
		{
			base.Height = value;
			RebuildCurrentSprite(Width, value);
			PositionText();
		}
	}

	private void RebuildCurrentSprite(float _width, float _height)
	{
		SpriteBase oldSprite = currentSprite;
		// Click handling moves across only if the old sprite had a ButtonAttach. This does not
		// assume that the normal sprite is the click target.
		bool isClickTarget = oldSprite.gameObject.GetComponent(typeof(ButtonAttach)) != null;
		oldSprite.Destroy();
		// The replacement is built from normalTexture rather than the sheet, so every state
		// redirected to it shows that frame.
		currentSprite = SpriteLoader.GetSpriteLoader().CreateBorderedSprite(normalTexture, new Vector4(0f, 0f, 50f, 50f), _width, _height, 10, 10, true);
		AddChild(currentSprite);
		currentSprite.transform.localPosition = new Vector3(0f, 0f, 0f);
		if (isClickTarget) {
			ButtonAttach button = (ButtonAttach)currentSprite.gameObject.AddComponent(typeof(ButtonAttach));
			currentSprite.gameObject.AddComponent(typeof(BoxCollider));
			button.Button = this;
		}
		// Every state field that referenced the destroyed sprite, including toggleSprite, now
		// points at the replacement, so later switches never show the destroyed object.
		if (normalSprite == oldSprite) { normalSprite = currentSprite; }
		if (mouseOverSprite == oldSprite) { mouseOverSprite = currentSprite; }
		if (clickedSprite == oldSprite) { clickedSprite = currentSprite; }
		if (disabledSprite == oldSprite) { disabledSprite = currentSprite; }
		if (toggleSprite == oldSprite) { toggleSprite = currentSprite; }
	}

	public int Variation
	{
		get
		{
			return variation;
		}
	}

	public static PaperTextToggleButton CreateNew(float _width, float _height, string _text, int _variation)
	{
		return CreateNew(_width, _height, _text, _variation, "fonts/DDCalli_24");
	}

	public static PaperTextToggleButton CreateNew(float _width, float _height, string _text, int _variation, string _fontPath)
	{
		GameObject gameObject = new GameObject("PaperTextButton");
		PaperTextToggleButton paperTextButton = (PaperTextToggleButton)gameObject.AddComponent(typeof(PaperTextToggleButton));
		paperTextButton.normalTexture = "textures/UI/buttons/buttonFrame";
		paperTextButton.mouseOverTexture = "textures/UI/buttons/buttonFrameHover";
		paperTextButton.clickedTexture = "textures/UI/buttons/buttonFrameClicked";
		paperTextButton.disabledTexture = "textures/UI/buttons/buttonFrameDisabled";
		
		paperTextButton.variation = _variation;
		
		// Wraps the variation into 0..2. For example, 5 becomes 2. Negative values are left
		// unchanged.
		while (paperTextButton.variation > paperTextButton.numVariations - 1) {
			paperTextButton.variation -= paperTextButton.numVariations;
		}
		
		SpriteSheets spriteSheet = SpriteSheets.PaperButtonSmallSheet;
		
		int frameSize = 16;
		int buttonFrameSize = 11;
		
		// The large sheet is used only when both the width and height thresholds are met.
		// Otherwise the small sheet with frame sizes 16 and 11 is kept.
		if (_width >= 7.93333340f && _height >= 2.20f)
		{
			spriteSheet = SpriteSheets.PaperButtonSheet;
			frameSize = 32;
			buttonFrameSize = 22;
		}
		
		paperTextButton.normalSprite = SpriteLoader.GetSpriteLoader().CreateBorderedSprite((int)spriteSheet | paperTextButton.variation, _width, _height, frameSize, buttonFrameSize, false);
		paperTextButton.AddChild(paperTextButton.normalSprite);
		paperTextButton.normalSprite.transform.localPosition = new Vector3(0f, 0f, 0f);
		paperTextButton.normalSprite.Visible = false;

		paperTextButton.mouseOverSprite = SpriteLoader.GetSpriteLoader().CreateBorderedSprite((int)spriteSheet | paperTextButton.variation + 3, _width, _height, frameSize, buttonFrameSize, false);
		paperTextButton.AddChild(paperTextButton.mouseOverSprite);
		paperTextButton.mouseOverSprite.transform.localPosition = new Vector3(-0.1f, 0.1f, 0.2f);
		paperTextButton.mouseOverSprite.Visible = false;
		
		paperTextButton.clickedSprite = SpriteLoader.GetSpriteLoader().CreateBorderedSprite((int)spriteSheet | paperTextButton.variation + 6, _width, _height, frameSize, buttonFrameSize, false);
		paperTextButton.AddChild(paperTextButton.clickedSprite);
		paperTextButton.clickedSprite.transform.localPosition = new Vector3(0f, 0f, 0.2f);
		paperTextButton.clickedSprite.Visible = false;

		paperTextButton.disabledSprite = SpriteLoader.GetSpriteLoader().CreateBorderedSprite((int)spriteSheet | paperTextButton.variation + 9, _width, _height, frameSize, buttonFrameSize, false);
		paperTextButton.AddChild(paperTextButton.disabledSprite);
		paperTextButton.disabledSprite.transform.localPosition = new Vector3(0f, 0f, 0.2f);
		paperTextButton.disabledSprite.Visible = false;
		
		// The toggle sprite uses frame variation + 6, the same frame as the clicked sprite, so the
		// toggled-on look matches the pressed look.
		paperTextButton.toggleSprite = SpriteLoader.GetSpriteLoader().CreateBorderedSprite((int)spriteSheet | paperTextButton.variation + 6, _width, _height, frameSize, buttonFrameSize, false);
		paperTextButton.AddChild(paperTextButton.toggleSprite);
		paperTextButton.toggleSprite.transform.localPosition = new Vector3(0f, 0f, 0.2f);
		paperTextButton.toggleSprite.Visible = false;
		
		SpriteBase shadowSprite = SpriteLoader.GetSpriteLoader().CreateBorderedSprite((int)spriteSheet | paperTextButton.variation + 12, _width, _height, frameSize, buttonFrameSize, false);
		paperTextButton.AddChild(shadowSprite);
		// The shadow sits at z 0.2 here, the same depth as the hidden state sprites, not 0.01 as
		// in PaperTextButton.
		shadowSprite.transform.localPosition = new Vector3(0.1f, -0.1f, 0.2f);
		shadowSprite.Visible = true;
		
		paperTextButton.currentSprite = paperTextButton.normalSprite;
		
		ButtonAttach button = (ButtonAttach)paperTextButton.currentSprite.gameObject.AddComponent(typeof(ButtonAttach));
		paperTextButton.currentSprite.gameObject.AddComponent(typeof(BoxCollider));
		button.Button = paperTextButton;
		
		paperTextButton.textMesh = TextMeshBase.CreateNew(_fontPath);
		paperTextButton.AddChild(paperTextButton.textMesh);
		paperTextButton.textMesh.DefaultColor = new Color(0.24f, 0.12f, 0f);
		
		paperTextButton.Text = _text;
		
		paperTextButton.width = _width;
		paperTextButton.height = _height;
		
		paperTextButton.PositionText();
		
		paperTextButton.ButtonEnabled = true;
		
		return paperTextButton;
	}

	public virtual void PositionText()
	{
		Vector3 specificVector = new Vector3(0f, 0f, 0f);
		
		if (shifted)
		{
			specificVector = shiftVector;
		}
		
		// Same centring as PaperTextButton, but at z -0.01. For example, a 10 by 3 button with 6
		// by 1 text gives (2, 2) before any shift.
		textMesh.transform.localPosition = new Vector3(width / 2f - textMesh.Width / 2f, height - (height / 2f - textMesh.Height / 2f), -0.01f) + specificVector;
		textMesh.NormalisePosition();
	}
	
	public override void MouseDown()
	{
		// The sprite switch happens while shifted still holds its value from hovering, so the new
		// sprite takes that offset. The text is then recentred without the shift.
		if (toggledOn) {
			SwitchOutSprite(normalSprite);
		}
		else {
			SwitchOutSprite(clickedSprite);
		}
		shifted = false;
		PositionText();
		base.MouseDown();
	}
	
	public override void MouseOver()
	{
		// PositionText is called directly because SwitchOutSprite moves the text only when the
		// sprite actually changes.
		shifted = true;
		PositionText();
		base.MouseOver();
	}
	
	public override void MouseUp()
	{
		shifted = true;
		PositionText();
		base.MouseUp();
	}
	
	public override void MouseOut()
	{
		// The text is placed before shifted is cleared, so this call still applies the previous
		// shift. The base MouseOut runs afterwards.
		PositionText();
		shifted = false;
		base.MouseOut();
	}
	
	public override void LookEnabled()
	{
		shifted = false;
		// Restores the dark brown enabled text colour.
		textMesh.DefaultColor = new Color(0.24f, 0.12f, 0f);
		base.LookEnabled();
	}
	
	public override void LookDisabled()
	{
		base.LookDisabled();
		// The grey disabled text colour is applied after the base call has run.
		textMesh.DefaultColor = new Color(0.38f, 0.37f, 0.35f);
	}
	
	override protected void SwitchOutSprite(SpriteBase _sprite)
	{
		// If the sprite is already current, the whole swap is skipped, including the text
		// repositioning.
		if (currentSprite != _sprite) {
			currentSprite.Visible = false;
			// The outgoing sprite returns to its hidden resting depth of 0.2.
			currentSprite.transform.localPosition = new Vector3(0, 0, 0.2f);
			currentSprite = _sprite;
			currentSprite.Visible = true;
			
			if (shifted)
			{
				currentSprite.transform.localPosition = shiftVector;
			}
			else
			{
				currentSprite.transform.localPosition = new Vector3(0, 0, 0);
			}
			
			PositionText();
		}
	}
}
