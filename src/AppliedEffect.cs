using UnityEngine;

/// <summary>
/// Base for status effects shown as icons in the effect list. The sprite, corner text and short
/// description mesh are built lazily and rebuilt after ClearElements.
/// </summary>
public abstract class AppliedEffect
{
	//number of times this effect has been applied
	protected int effectCount;

	private string description;
	private string shortDescription;
	private string cornerText;
	protected string codexDescription;
	protected string codexShortDescription;
	//the number of the sprite to use for this applied effects graphic in the
	//effect icon list
	protected int spriteNum;
	//the script details for the sprite for this effect
	protected SpriteBase u;
	//the text describing the effect in a short format
	protected TextMeshBase effectShortDescription;

	//a link to the effect manager
	protected EffectManager effectManager;

	//persist the button containing this effects tooltip and image so it can be
	//updated
	protected ButtonBase spriteButton;

	//the current verbosity of the tooltip for this effect
	protected bool verboseMode;

	//bool for whether or not this effect should appear in the display of
	//currently applied effects
	protected bool visible;

	//whether this effect should be added to the codex
	protected bool showCodex;

	//style for the border around this effects graphic
	protected int borderStyle;

	//mesh containing the text to display as a corner on the icon for this effect
	private TextMeshBase cornerTextMesh;
	private TextMeshBase cornerTextMeshShadow1;
	private TextMeshBase cornerTextMeshShadow2;

	/// <summary>
	/// Starts with no applications and empty texts. A borderStyle of -1 means no border is drawn.
	/// </summary>
	public AppliedEffect(EffectManager _effectManager)
	{
		effectCount = 0;
		description = string.Empty;
		shortDescription = string.Empty;
		cornerText = string.Empty;
		effectManager = _effectManager;
		spriteNum = 6144;
		verboseMode = false;
		visible = true;
		borderStyle = -1;
		spriteButton = null;
		effectShortDescription = null;
		showCodex = true;
	}

	public bool Visible
	{
		get { return visible; }
	}

	public int EffectCount
	{
		get { return effectCount; }
	}

	public int SpriteNum
	{
		get { return spriteNum; }
	}

	public string Description
	{
		get { return description; }
		// The setter also refreshes the tooltip, so the text changes on a live icon straight away.
		set { description = value;
			UpdateTooltipText(verboseMode);
		}
	}

	public string ShortDescription
	{
		get { return shortDescription; }
		set {
			// The old value is kept so the mesh text is only rewritten when it actually differs.
			string temp = shortDescription;
			shortDescription = value;
			// Only update if the text changed
			if (effectShortDescription != null &&
					temp != shortDescription) {
				effectShortDescription.Text = shortDescription;
			}
			UpdateTooltipText(verboseMode);
		}
	}

	public string CodexDescription
	{
		get {
			// A null codex text falls back to the normal description, so effects that never set
			// one still show something.
			if (codexDescription != null)
				return codexDescription;
			return Description;
		}
	}

	public string CodexShortDescription
	{
		get {
			if (codexShortDescription != null)
				return codexShortDescription;
			return ShortDescription;
		}
	}

	public bool ShowCodex
	{
		get { return showCodex; }
	}

	//the text to display as a corner on the icon for this effect
	public string CornerText
	{
		get { return cornerText; }
		// The text is only pushed to meshes once a sprite exists. Before that it is just stored,
		// and CreateSprite replays it.
		set
		{
			//if we have been given a new corner text and we already have graphics
			//to display it on
			if (u != null)
			{
				// Setting the same text again does nothing, which is why CreateSprite empties
				// cornerText first to force a redraw.
				if (cornerText != value)
				{
					cornerText = value;

					//if we don't already have a mesh to put the text on, create one
					//at this point as it will already be setup with the correct
					//graphic scaling and transform
					if (cornerTextMesh == null)
					{
						// The meshes are children of the sprite, so they take on its scale and
						// position.
						cornerTextMesh = TextMeshBase.CreateNew("fonts/Arial 16");
						u.AddChild(cornerTextMesh);
						cornerTextMesh.DefaultColor = Color.white;

						cornerTextMeshShadow1 = TextMeshBase.CreateNew("fonts/Arial 16");
						u.AddChild(cornerTextMeshShadow1);
						cornerTextMeshShadow1.DefaultColor = Color.black;

						cornerTextMeshShadow2 = TextMeshBase.CreateNew("fonts/Arial 16");
						u.AddChild(cornerTextMeshShadow2);
						cornerTextMeshShadow2.DefaultColor = Color.black;
					}

					//set the corner text and position it so it is displayed flush with
					//the corner
					cornerTextMesh.Text = cornerText;
					// All three copies use the main mesh's size to line up on the top-right
					// corner.
					cornerTextMesh.transform.localPosition = new Vector3
						(u.Width - cornerTextMesh.Width - 0.033333335f,
							u.Height - cornerTextMesh.Height - 0.1f, -0.0017f);

					// The two black copies are shifted slightly left and down to make a shadow.
					// The white text has the most negative z (-0.0017 against -0.0016 and
					// -0.0015), so it sits in front.
					cornerTextMeshShadow1.Text = cornerText;
					cornerTextMeshShadow1.transform.localPosition = new Vector3
						(u.Width - cornerTextMesh.Width - 0.06666667f,
							u.Height - cornerTextMesh.Height - 0.1f, -0.0016f);

					cornerTextMeshShadow2.Text = cornerText;
					cornerTextMeshShadow2.transform.localPosition = new Vector3
						(u.Width - cornerTextMesh.Width - 0.033333335f,
							u.Height - cornerTextMesh.Height - 0.06666667f, -0.0015f);

					// LockVisibility is set after Visible so the hidden state holds while in
					// verbose mode.
					cornerTextMesh.Visible = !verboseMode;
					cornerTextMesh.LockVisibility = true;
					cornerTextMeshShadow1.Visible = !verboseMode;
					cornerTextMeshShadow1.LockVisibility = true;
					cornerTextMeshShadow2.Visible = !verboseMode;
					cornerTextMeshShadow2.LockVisibility = true;
				}
			}
			//otherwise we haven't been assigned a graphic capable of displaying
			//the text, so just record the new text
			else
			{
				cornerText = value;
			}
		}
	}

	//returns the sprite polygon that contains this applied effect
	public SpriteBase GetSprite(bool _verbose)
	{
		// The verbose flag is stored before any sprite is built, so CreateSprite's tooltip uses
		// the new mode.
		verboseMode = _verbose;

		if (u == null){
			CreateSprite(_verbose);
		}

		if (cornerTextMesh != null)
		{
			//the corner text is not displayed if we are in verbose mode, which is
			//set to true when the player hovers the cursor over the description
			//panel
			cornerTextMesh.Visible = !verboseMode;
		}

		return u;
	}

	public TextMeshBase GetShortDescription()
	{
		if (effectShortDescription == null)
		{
			CreateShortDescription();
		}

		return effectShortDescription;
	}

	/// <summary>
	/// Clears every element so the next GetSprite or GetShortDescription call recreates them, for
	/// example at a new font size.
	/// </summary>
	public virtual void ClearElements()
	{
		//clear the corner text mesh so it is recreated with the new font size if
		//it is required
		if (cornerTextMesh != null)
		{
			// Only the reference is dropped here. Destroying the sprite below takes the child
			// meshes down with it.
			cornerTextMesh = null;
		}

		//clear the sprite out so it will be recreated
		if (u != null)
		{
			//destroy the sprite before removing it, so that each piece
			//of the hierarchy being cleared is also destroyed
			u.Destroy();
			u = null;
		}

		//clear the short description out so it will need to be recreated
		if (effectShortDescription != null)
		{
			effectShortDescription.Destroy();
			effectShortDescription = null;
		}
	}

	public virtual void Apply(){
		// Each Apply adds one to the count and each Remove takes one away, so stacked applications
		// are tracked by this number.
		++effectCount;
	}

	public virtual void Remove(){
		--effectCount;
	}

	protected virtual void CreateSprite(bool _verbose){

		//get the statuses sprite and resize it
		float spriteScale = 0.6666667f;
		u = SpriteLoader.GetSpriteLoader().GetSpriteFromNumber(spriteNum,
			spriteScale, spriteScale);
		
		//if this applied effect has a border
		if (borderStyle > -1)
		{
			//create a grey underlay for the border so it can't appear partially
			//transparent
			SpriteBase bg = SpriteLoader.GetSpriteLoader().GetSpriteFromNumber
				(47104, spriteScale, spriteScale);

			//position and parent this background to the main sprite above it
			u.AddChild(bg);
			// The underlay sits just behind the icon at z 0.001, and the border sits just in front
			// at -0.001.
			bg.transform.localPosition = new Vector3(0, 0, 0.001f);

			//get the boarder
			bg = SpriteLoader.GetSpriteLoader().GetSpriteFromNumber
				(47104 | borderStyle,
				spriteScale, spriteScale);

			//position and parent this boarder to the main sprite above it
			u.AddChild(bg);
			bg.transform.localPosition = new Vector3(0, 0, -0.001f);
		}

		string bgImage = "textures/EffectSheet";

		//create a button for the new status effect icon sprite
		spriteButton = ButtonBase.CreateNew(spriteScale, spriteScale,	bgImage,
			bgImage, bgImage, new Vector4(1f, 1f, 21f, 21f));

		//set the tooltip for the button
		UpdateTooltipText(_verbose);

		//position and parent the button to the main sprite above it
		u.AddChild(spriteButton);
		spriteButton.transform.localPosition = new Vector3(0, 0, 1f);

		// The text is emptied and then set again, because the setter skips values equal to the
		// current one and would not draw on the new sprite.
		if (cornerText != string.Empty)
		{
			string cornerTemp = cornerText;
			cornerText = string.Empty;
			CornerText = cornerTemp;
		}
	}

	private void UpdateTooltipText(bool _verbose)
	{
		//don't attempt to update the tooltip if this effect hasn't been
		//represented by a sprite
		if (spriteButton == null) {
			return;
		}

		//switch on which description we should display
		if (_verbose){
			spriteButton.ToolTip = description;
		}
		else{
			spriteButton.ToolTip = shortDescription + "\n" + description;
		}
	}

	protected virtual void CreateShortDescription(){
		effectShortDescription = TextMeshBase.CreateNew();
		effectShortDescription.Text = shortDescription;
	}

	public virtual void CombineEffect(AppliedEffect _effect) { }
	public virtual void SplitEffect(AppliedEffect _effect) { }

}
