using UnityEngine;

/// <summary>
/// Base for pop-up panels: sets up hidden, starts off-screen and removes itself through a
/// PanelRemovalHandler.
/// </summary>
public class InfoPanelBase : DDGameObject {
	
	private RemoveOnEnum removeOn;
	private bool invisibleWhenBlocked;

	protected DDGameObject backGround;
	protected TextManager textManager;
	protected bool registeredPopup;

	protected int tabImageNum = -1;
	protected float tabImageHue;
	public int BackgroundSpriteNumber{get{return spriteNumber;}}

	public bool Registered{get{return registeredPopup;} set{registeredPopup = value;}}

	protected int spriteNumber = 2;
	protected Color textDefaultColor = Color.white;
	
	protected bool isBehind = false;

	public RemoveOnEnum RemoveOn { get { return removeOn; } set { removeOn = value; } }
	public bool InvisibleWhenBlocked { get { return invisibleWhenBlocked; } set { invisibleWhenBlocked = value; } }
	public bool IsBehind { get { return isBehind; } set { isBehind = value; } }

	public Color TextDefaultColor { get { return textDefaultColor; } set { textDefaultColor = value; } }

	protected override void SetupDDGameObject () {
		base.SetupDDGameObject ();
		// Placed at a fixed position away from the play area until a dialog lays it out.
		transform.position = new Vector3(20, 1, 0);
                
		// Panels start hidden and unregistered; showing them is up to whatever adds them to a
		// dialog.
		Visible = false;
		registeredPopup = false;
		textManager = TextManager.getTextManager ();
		// Every panel registers its own removal handler during setup.
		EventManager.AddHandler (new PanelRemovalHandler (this));
	}

	//This is the second step in building a panel (after SetupDDGameObject in constructor inheritance).
	//The panels and popups only get started when they get added to a dialog.  As such, the initialization of
	//the panel must wait until the panel is declared completely... once it is added to a dialog.
	//SampleCodes are labeled Step 0, Step 1, Step 2, etc., referring to the appropriate order in which
	//to add the three major methods to a panel.
	protected virtual void PopulatePanel () {}

	//This is Step 2 in building a panel, and this is overridden by a subclass to change the method by 
	//which the panel is refreshed.  A panel needs to refresh whenever the state of the panel is changed.
	//Typicallly, a panel should be refreshed at the end of a panel ButtonClick function call.
	public virtual void RefreshPanel () {
		// Unity's overloaded equality makes this true for a destroyed object, so a refresh after
		// destruction does nothing.
		if (this == null)
			return;
	}

	//This is used for subclasses that need to perform some action when a player
	//is interacting with the panel.  Thought of to Runestone Info panels.
	public virtual void PlayerInteract(){}
	//This is used to replace all non-runestoneinfopanels that need to overhang the edge of the popup
	//by a little bit. we'll just use the same Logic.
	public virtual SpriteBase GetTabSprite() {
        // A negative tab image number means the panel has no tab.
        if (tabImageNum < 0) return null;
        return SpriteLoader.GetSpriteLoader().GetSpriteFromNumber(tabImageNum, 1, 1, tabImageHue);
    }
	//This is Step 1 in building a panel, cleaning up the background.
	public virtual void ClearBackground () {
		if (backGround != null)
			backGround.Destroy ();
	}

	//This is Step 3 in building a panel, setting a sprite as the graphic element of
	//the panel.  This method changes the relative scale of the popup to match that of the
	// given sprite.
	public virtual void SetBackground (SpriteBase _sprite) {
		// Takes on the sprite's size before swapping it in, so the panel matches the new
		// background.
		Width = _sprite.Width;
		Height = _sprite.Height;
		if (backGround != null)
			backGround.Destroy ();
		backGround = _sprite;
		AddChild (backGround);
		// A small positive z keeps the background just behind the panel's other children.
		backGround.transform.localPosition = new Vector3 (0, 0, 0.1f);
	}

	//This is Step 3 in building a panel, setting a sprite as the graphic element of
	//the panel.  This method takes a sprite path and changes the graphical element 
	//of the panel without changing the relative scale of the panel.  It is stretched
	//or shrunk to fit an existing panel.
	public virtual void SetBackground (int _edgePixels, string _texturePath, Vector4 _uvOffsets, float _width, float _height) {
		SetBackground (SpriteLoader.GetSpriteLoader ().CreateBorderedSprite (_texturePath, _uvOffsets, _width, _height, _edgePixels, _edgePixels, true));
	}

	public override void Destroy () {
		// Only registered panels queue an unregister event; this runs before the base destroy.
		if (registeredPopup)
			EventManager.AddEvent (new UIUnregisterPopupPanelEvent (this));
		base.Destroy ();
	}
}
