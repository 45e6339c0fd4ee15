/*
 * Paper-styled text button. CreateNew builds normal, hover, clicked, disabled and shadow sprites
 * from one sprite sheet and attaches a centred text mesh. The large sheet is used only when the
 * button is at least 7.9333334 wide and 2.2 high. The mouse overrides set a shifted flag that
 * offsets the current sprite and the text by shiftVector. SwitchOutSprite swaps which state sprite
 * is visible. Resizing rebuilds only the current sprite from the normalTexture frame, and
 * PositionText recentres the text after each change.
 */
using UnityEngine;

public class PaperTextButton : ButtonBase
{
	protected string text;
	protected TextMeshBase textMesh;
	/// <summary>
	/// Set on hover and mouse-up, cleared on mouse-down and when the button is enabled.
	/// PositionText and SwitchOutSprite read it to add shiftVector.
	/// </summary>
	protected bool shifted;
	
	protected int variation;
	/// <summary>
	/// Number of colour variations per sheet. The other state frames are found by adding 3, 6, 9 or
	/// 12 to the variation.
	/// </summary>
	protected int numVariations = 3;
	protected Vector3 shiftVector = new Vector3(-0.05f, 0.05f, 0.0f);
	
	public PaperTextButton()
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
			
			// Assigning ButtonEnabled to itself reruns its setter with the current value, so
			// whatever that setter applies is refreshed after a text change.
			ButtonEnabled = ButtonEnabled;
		}
	}
	
	public override Color Color
	{
		set
		{
			color = value;
			normalSprite.SetColor(color);
			mouseOverSprite.SetColor(color);
			clickedSprite.SetColor(color);
			// Reapplies the current enabled state after recolouring, in the same way as the Text
			// setter.
			ButtonEnabled = buttonEnabled;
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
			// Only the normal sprite carries the ButtonAttach and BoxCollider that receive clicks,
			// so this records whether the replacement needs them.
			bool wasNormal = currentSprite == normalSprite;
			currentSprite.Destroy();
			// The replacement comes from the normalTexture path, not from the sprite sheet used in
			// CreateNew, whatever state was current.
			currentSprite = SpriteLoader.GetSpriteLoader().CreateBorderedSprite(normalTexture, new Vector4(0f, 0f, 50f, 50f), value, Height, 10, 10, true);
			if (wasNormal) {
				// Keeps normalSprite pointing at the live replacement, so later switches back to
				// the normal state find it.
				normalSprite = currentSprite;
				ButtonAttach button = (ButtonAttach)currentSprite.gameObject.AddComponent(typeof(ButtonAttach));
				currentSprite.gameObject.AddComponent(typeof(BoxCollider));
				button.Button = this;
			}
			AddChild(currentSprite);
			currentSprite.transform.localPosition = new Vector3(0f, 0f, 0f);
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
			bool wasNormal = currentSprite == normalSprite;
			currentSprite.Destroy();
			// Same rebuild as the Width setter, using the new height and the current width.
			currentSprite = SpriteLoader.GetSpriteLoader().CreateBorderedSprite(normalTexture, new Vector4(0f, 0f, 50f, 50f), Width, value, 10, 10, true);
			if (wasNormal) {
				normalSprite = currentSprite;
				ButtonAttach button = (ButtonAttach)currentSprite.gameObject.AddComponent(typeof(ButtonAttach));
				currentSprite.gameObject.AddComponent(typeof(BoxCollider));
				button.Button = this;
			}
			AddChild(currentSprite);
			currentSprite.transform.localPosition = new Vector3(0f, 0f, 0f);
			PositionText();
		}
	}

	public int Variation
	{
		get
		{
			return variation;
		}
	}

	public static PaperTextButton CreateNew(float _width, float _height, string _text, int _variation = 0)
	{
		return CreateNew(_width, _height, _text, _variation, "fonts/DDCalli_24");
	}

	public static PaperTextButton CreateNew(float _width, float _height, string _text, int _variation, string _fontPath)
	{
		GameObject gameObject = new GameObject("PaperTextButton");
		PaperTextButton paperTextButton = (PaperTextButton)gameObject.AddComponent(typeof(PaperTextButton));
		paperTextButton.normalTexture = "textures/UI/buttons/buttonFrame";
		paperTextButton.mouseOverTexture = "textures/UI/buttons/buttonFrameHover";
		paperTextButton.clickedTexture = "textures/UI/buttons/buttonFrameClicked";
		paperTextButton.disabledTexture = "textures/UI/buttons/buttonFrameDisabled";
		
		paperTextButton.variation = _variation;
		
		// Wraps the variation into 0..2 by repeated subtraction. For example, 7 becomes 4 and then
		// 1. Negative values are left unchanged.
		while (paperTextButton.variation > paperTextButton.numVariations - 1) {
			paperTextButton.variation -= paperTextButton.numVariations;
		}
		
		SpriteSheets spriteSheet = SpriteSheets.PaperButtonSmallSheet;
		
		int frameSize = 16;
		int buttonFrameSize = 11;
		
		// Both dimensions must reach the threshold. For example, an 8 by 2 button stays on the
		// small sheet with frame sizes 16 and 11 because its height is under 2.2.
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

		// Because + binds tighter than |, the sheet is ORed with variation + 3. The hover frame
		// therefore sits three frames after the normal one, and clicked, disabled and shadow add
		// 6, 9 and 12.
		paperTextButton.mouseOverSprite = SpriteLoader.GetSpriteLoader().CreateBorderedSprite((int)spriteSheet | paperTextButton.variation + 3, _width, _height, frameSize, buttonFrameSize, false);
		paperTextButton.AddChild(paperTextButton.mouseOverSprite);
		// Hover starts offset up-left at z 0.2, but SwitchOutSprite resets the position whenever
		// the sprite becomes current.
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
		
		SpriteBase shadowSprite = SpriteLoader.GetSpriteLoader().CreateBorderedSprite((int)spriteSheet | paperTextButton.variation + 12, _width, _height, frameSize, buttonFrameSize, false);
		paperTextButton.AddChild(shadowSprite);
		// The shadow is offset 0.1 down-right and stays visible under every state. It is not kept
		// in a field, so a resize does not rebuild it.
		shadowSprite.transform.localPosition = new Vector3(0.1f, -0.1f, 0.01f);
		shadowSprite.Visible = true;
		
		paperTextButton.currentSprite = paperTextButton.normalSprite;
		
		// Only the normal sprite gets the click component and collider, so clicks register through
		// it.
		ButtonAttach button = (ButtonAttach)paperTextButton.currentSprite.gameObject.AddComponent(typeof(ButtonAttach));
		paperTextButton.currentSprite.gameObject.AddComponent(typeof(BoxCollider));
		button.Button = paperTextButton;
		
		paperTextButton.textMesh = TextMeshBase.CreateNew(_fontPath);
		paperTextButton.AddChild(paperTextButton.textMesh);
		paperTextButton.textMesh.DefaultColor = new Color(0.24f, 0.12f, 0f);
		
		// Text is set before width and height, so the PositionText call inside the setter uses the
		// earlier field values. The explicit call below recentres the text with the final size.
		paperTextButton.Text = _text;
		
		paperTextButton.width = _width;
		paperTextButton.height = _height;
		
		paperTextButton.PositionText();
		
		paperTextButton.ButtonEnabled = true;
		
		return paperTextButton;
	}

	protected virtual void PositionText()
	{
		Vector3 specificVector = new Vector3(0f, 0f, 0f);
		
		if (shifted)
		{
			specificVector = shiftVector;
		}
		
		// Centres the text: x is half the spare width, and y is measured down from the top edge.
		// For example, an 8 by 2 button with 4 by 1 text gives (2, 1.5) before the shift. At z
		// -0.1 the text sits at a lower z than every sprite.
		textMesh.transform.localPosition = new Vector3(width / 2f - textMesh.Width / 2f, height - (height / 2f - textMesh.Height / 2f), -0.1f) + specificVector;
		textMesh.NormalisePosition();
	}
	
	public override void MouseDown()
	{
		shifted = false;
		// The flag is changed before the base call, so any SwitchOutSprite triggered from there
		// places the sprite with the new value.
		base.MouseDown();
	}
	
	public override void MouseOver()
	{
		shifted = true;
		base.MouseOver();
	}
	
	public override void MouseUp()
	{
		shifted = true;
		base.MouseUp();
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
		// If the sprite is already current, nothing happens, and the text is not repositioned
		// either.
		if (currentSprite != _sprite) {
			currentSprite.Visible = false;
			// The outgoing sprite goes back to its hidden resting depth of 0.2.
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
