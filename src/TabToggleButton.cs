/*
 * Draws a toggle button as a body sprite plus a separate end-cap sprite for each of its five
 * states, so a tab can change width while a fixed-size cap sits near its far end. CreateNew loads
 * and parents all ten sprites, and later width changes go through the Width setter, which moves
 * the caps and resizes the bodies together. The three mouse handlers run the base class first and
 * then show only the cap that matches the state: the mouse-over-toggle cap while hovered and
 * toggled on, and on mouse out the toggle cap or the normal cap.
 */
using UnityEngine;

public class TabToggleButton : ToggleButton
{
	/// <summary>
	/// One end cap per state sprite of the base class, set only by CreateNew; the Visible and Width
	/// setters dereference them without a null check, so instances must come from CreateNew.
	/// </summary>
	SpriteBase normalEndSprite;
	SpriteBase mouseOverEndSprite;
	SpriteBase clickedEndSprite;
	SpriteBase toggleEndSprite;
	SpriteBase mouseOverToggleEndSprite;
    /// <summary>
    /// Optional icon that stays null when CreateNew gets no tab sprite, which is why the Width
    /// setter checks it before moving it.
    /// </summary>
    SpriteBase tabSprite = null;
	
	public override bool Visible
	{
		get { return base.Visible; }
		
		set
		{
			// Passing true makes all five caps visible at once; the mouse handlers below then
			// narrow them to the one matching the state.
			base.Visible = value;
			normalEndSprite.Visible = value;
			mouseOverEndSprite.Visible = value;
			clickedEndSprite.Visible = value;
			toggleEndSprite.Visible = value;
			mouseOverToggleEndSprite.Visible = value;
		}
	}
	
	
	
	public override float Width
	{
		get { return base.Width; }
		
		set
		{
			// Widths above 4.1 are clamped, 4.1 being the width AddPanel creates tabs with;
			// CreateNew sets the width field directly and does not go through this clamp.
			float tempWidth = value;
			if (tempWidth > 4.1f)
			{
				tempWidth = 4.1f;
			}
			
			this.width = tempWidth;
			
			if (tabSprite != null)
            {
				// The icon is placed at half of the width less 15/30, so for a width of 2 it sits
				// at x = (2 - 0.5) / 2 = 0.75.
				tabSprite.transform.localPosition = new Vector3((tempWidth - 15f/30f) / 2, 3f/30f, -0.015f);
			}
			// Each cap is placed 11/30 short of the width, the same offset CreateNew uses; for a
			// width of 2 that is x ≈ 1.633.
			normalEndSprite.transform.localPosition = new Vector3(tempWidth - 11f/30f, 0, -0.01f);
			mouseOverEndSprite.transform.localPosition = new Vector3(tempWidth - 11f/30f, 0, -0.01f);
			clickedEndSprite.transform.localPosition = new Vector3(tempWidth - 11f/30f, 0, -0.01f);
			toggleEndSprite.transform.localPosition = new Vector3(tempWidth - 11f/30f, 0, -0.01f);
			mouseOverToggleEndSprite.transform.localPosition = new Vector3(tempWidth - 11f/30f, 0, -0.01f);
			
			// Bodies receive the width as a fraction of 4.1 rather than in units: width 2 passes 2
			// / 4.1 ≈ 0.488, and a clamped 4.1 passes 1.
			tempWidth = tempWidth / 4.1f;
			
			normalSprite.Width = tempWidth;
			mouseOverSprite.Width = tempWidth;
			clickedSprite.Width = tempWidth;
			toggleSprite.Width = tempWidth;
			mouseOverToggleSprite.Width = tempWidth;
		}
	}
	
	
	/// <summary>
	/// Texture arguments are sprite numbers for SpriteLoader; each state's cap is loaded from the
	/// same number with its low ten bits kept and the bits above set to 31, so 12294 becomes 6 |
	/// 31744 = 31750.
	/// </summary>
	public static TabToggleButton CreateNew(float _width, float _height, int _normalTexture, int _toggleTexture, int _mouseOverTexture, int _clickedTexture, SpriteBase _tabSprite)
	{
		GameObject go = new GameObject("TabToggleButton");
		TabToggleButton tabToggleButton = (TabToggleButton)go.AddComponent(typeof(TabToggleButton));
		
		// Normal
		tabToggleButton.normalSprite = SpriteLoader.GetSpriteLoader().GetSpriteFromNumber(_normalTexture, _width, _height);
		// Each body is parented, placed at the local origin and anchored; the same three steps
		// repeat for every state below.
		tabToggleButton.AddChild(tabToggleButton.normalSprite);
		tabToggleButton.normalSprite.transform.localPosition = new Vector3(0, 0, 0);
		tabToggleButton.normalSprite.SetTextureAnchor(true, true);
		
		// Caps are created at a fixed size of 1 by 35/30 whatever _width is, so only their
		// position depends on the width.
		tabToggleButton.normalEndSprite = SpriteLoader.GetSpriteLoader().GetSpriteFromNumber((_normalTexture & 1023) | (31 << 10), 1, 35f/30f);
		tabToggleButton.AddChild(tabToggleButton.normalEndSprite);
		tabToggleButton.normalEndSprite.transform.localPosition = new Vector3(_width - 11f/30f, 0, -0.01f);
		
		// MouseOver
		tabToggleButton.mouseOverSprite = SpriteLoader.GetSpriteLoader().GetSpriteFromNumber(_mouseOverTexture, _width, _height);
		tabToggleButton.AddChild(tabToggleButton.mouseOverSprite);
		tabToggleButton.mouseOverSprite.transform.localPosition = new Vector3(0, 0, 0);
		tabToggleButton.mouseOverSprite.SetTextureAnchor(true, true);
		
		tabToggleButton.mouseOverEndSprite = SpriteLoader.GetSpriteLoader().GetSpriteFromNumber((_mouseOverTexture & 1023) | (31 << 10), 1, 35f/30f);
		tabToggleButton.AddChild(tabToggleButton.mouseOverEndSprite);
		tabToggleButton.mouseOverEndSprite.transform.localPosition = new Vector3(_width - 11f/30f, 0, -0.01f);
		
		// Clicked
		tabToggleButton.clickedSprite = SpriteLoader.GetSpriteLoader().GetSpriteFromNumber(_clickedTexture, _width, _height);
		tabToggleButton.AddChild(tabToggleButton.clickedSprite);
		tabToggleButton.clickedSprite.transform.localPosition = new Vector3(0, 0, 0);
		tabToggleButton.clickedSprite.SetTextureAnchor(true, true);
		
		tabToggleButton.clickedEndSprite = SpriteLoader.GetSpriteLoader().GetSpriteFromNumber((_clickedTexture & 1023) | (31 << 10), 1, 35f/30f);
		tabToggleButton.AddChild(tabToggleButton.clickedEndSprite);
		tabToggleButton.clickedEndSprite.transform.localPosition = new Vector3(_width - 11f/30f, 0, -0.01f);
		
		// Toggle
		tabToggleButton.toggleSprite = SpriteLoader.GetSpriteLoader().GetSpriteFromNumber(_toggleTexture, _width, _height);
		tabToggleButton.AddChild(tabToggleButton.toggleSprite);
		tabToggleButton.toggleSprite.transform.localPosition = new Vector3(0, 0, 0);
		tabToggleButton.toggleSprite.SetTextureAnchor(true, true);
		
		tabToggleButton.toggleEndSprite = SpriteLoader.GetSpriteLoader().GetSpriteFromNumber((_toggleTexture & 1023) | (31 << 10), 1, 35f/30f);
		tabToggleButton.AddChild(tabToggleButton.toggleEndSprite);
		tabToggleButton.toggleEndSprite.transform.localPosition = new Vector3(_width - 11f/30f, 0, -0.01f);
		
		// Mouse over toggle
		tabToggleButton.mouseOverToggleSprite = SpriteLoader.GetSpriteLoader().GetSpriteFromNumber(_toggleTexture, _width, _height);
		tabToggleButton.AddChild(tabToggleButton.mouseOverToggleSprite);
		tabToggleButton.mouseOverToggleSprite.transform.localPosition = new Vector3(0, 0, 0);
		tabToggleButton.mouseOverToggleSprite.SetTextureAnchor(true, true);
		
		// Like its body, this cap reuses _toggleTexture; the mouse-over-toggle state takes no
		// texture of its own.
		tabToggleButton.mouseOverToggleEndSprite = SpriteLoader.GetSpriteLoader().GetSpriteFromNumber((_toggleTexture & 1023) | (31 << 10), 1, 35f/30f);
		tabToggleButton.AddChild(tabToggleButton.mouseOverToggleEndSprite);
		tabToggleButton.mouseOverToggleEndSprite.transform.localPosition = new Vector3(_width - 11f/30f, 0, -0.01f);
		
		// Tab sprite
		if (_tabSprite != null)
		{
			tabToggleButton.tabSprite = _tabSprite;
			tabToggleButton.AddChild(tabToggleButton.tabSprite);
			// The icon goes at a different depth from the caps (z -0.015 against -0.01) and is
			// moved again by the Width setter on any later resize.
			tabToggleButton.tabSprite.transform.localPosition = new Vector3(_width / 2, 3f/30f, -0.015f);
		}
		
		// Only the normal body gets the ButtonAttach link and the BoxCollider, so input is picked
		// up through that sprite's GameObject.
		tabToggleButton.currentSprite = tabToggleButton.normalSprite;
		
		ButtonAttach attacher = (ButtonAttach)tabToggleButton.currentSprite.gameObject.AddComponent(typeof(ButtonAttach));
		tabToggleButton.currentSprite.gameObject.AddComponent(typeof(BoxCollider));
		
		attacher.Button = tabToggleButton;
		
		// Width and height go straight into the fields, so no clamp or re-layout happens here;
		// PositionTabs later calls the Width setter.
		tabToggleButton.width = _width;
		tabToggleButton.height = _height;
		
		return tabToggleButton;
	}
	
	
	public override void MouseOver()
	{
		base.MouseOver();
		
		// After the base handling, only the mouse-over-toggle cap stays visible when the button is
		// shown and toggled on; when toggled off the caps are left as they were.
		if (Visible && toggledOn && mouseOverToggleSprite != null)
		{
			normalEndSprite.Visible = false;
			mouseOverEndSprite.Visible = false;
			clickedEndSprite.Visible = false;
			toggleEndSprite.Visible = false;
			mouseOverToggleEndSprite.Visible = true;
		}
	}
	
	
	public override void MouseUp()
	{
		base.MouseUp();
		
		// Releasing the mouse over a toggled-on button brings back the same hovered cap that
		// MouseOver shows.
		if (Visible && toggledOn && mouseOverToggleSprite != null)
		{
			normalEndSprite.Visible = false;
			mouseOverEndSprite.Visible = false;
			clickedEndSprite.Visible = false;
			toggleEndSprite.Visible = false;
			mouseOverToggleEndSprite.Visible = true;
		}
	}

	
	public override void MouseOut()
	{
		base.MouseOut();
		
		// Nothing changes while hidden; otherwise exactly one cap is shown, chosen by toggledOn:
		// the toggle cap when on, the normal cap when off.
		if (Visible)
		{
			if (toggledOn)
			{
				if (toggleSprite != null)
				{
					normalEndSprite.Visible = false;
					mouseOverEndSprite.Visible = false;
					clickedEndSprite.Visible = false;
					toggleEndSprite.Visible = true;
					mouseOverToggleEndSprite.Visible = false;
				}
			}
			
			else
			{
				if (normalSprite != null)
				{
					normalEndSprite.Visible = true;
					mouseOverEndSprite.Visible = false;
					clickedEndSprite.Visible = false;
					toggleEndSprite.Visible = false;
					mouseOverToggleEndSprite.Visible = false;
				}
			}
		}
	}
}
