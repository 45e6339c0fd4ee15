/*
 * Builds the top panel for a dungeon: its name as a centred title, a header sprite behind it and
 * the description below. A 16.5-tall paper sprite reaches down behind the panel. The panel's
 * Height is derived from the two texts, and both the paper sprite's offset and TargetY are
 * computed from it. CreateNew sets parent before PopulatePanel, which reads the dungeon's name and
 * description.
 */
using UnityEngine;

public class DungeonPanel_Header : DungeonPanel_Base
{
	protected TextMeshBase titleText;
	protected TextMeshBase descText;
	protected SpriteBase headerSprite;
	
	//panel close button
	protected PaperTextButton closeButton;
	
	/// <summary>
	/// The setter ignores the value it is given and always sets the target to 19 minus Height. With
	/// a Height of 3, any assignment gives 16.
	/// </summary>
	public override float TargetY {
		get {
			return base.TargetY;
		}
		set {
			base.TargetY = (19f - Height);
		}
	}
	
	public void Update()
	{		
		base.Update();
		
		if (stoppedMoving && !normalisedText)
		{
			normalisedText = true;
			
			titleText.NormalisePosition();
			descText.NormalisePosition();
			headerSprite.NormalisePosition();
		}
	}
	
	public static DungeonPanel_Header CreateNew(DungeonInfoPanel _parent)
	{
		GameObject go = new GameObject();
		
		DungeonPanel_Header panel = (DungeonPanel_Header)go.AddComponent(typeof(DungeonPanel_Header));
		panel.parent = _parent;
		
		panel.PopulatePanel();
		panel.RefreshPanel();
		
		return panel;
	}
	
	protected override void PopulatePanel()
	{
		titleText = TextMeshBase.CreateNew("fonts/PortCred_20");
		AddChild(titleText);
		titleText.Alignment = DDTextAlignment.centre;
		titleText.DefaultColor = Color.white;
		titleText.Text = parent.Dungeon.Name;
		titleText.Width = 5f;		
		
		float headerOffset = 0f;
		// A title taller than one unit gets the taller header sprite and a 1/3 upward offset.
		if (titleText.Height > 1)
		{
			headerSprite = SpriteLoader.GetSpriteLoader().GetSpriteFromNumber(53250, 20f/3f, 8f/3f);
			headerOffset = 1f/3f;
		}
		else
		{
			headerSprite = SpriteLoader.GetSpriteLoader().GetSpriteFromNumber(51214, 20f/3f, 1.3f);
		}
		AddChild(headerSprite);
		
		descText = TextMeshBase.CreateNew("fonts/Arial 24");
		AddChild(descText);
		descText.DefaultColor = new Color(0.24f,0.12f,0.00f);
		descText.Text = parent.Dungeon.Description;
		descText.Width = 6f;
		
		// Height is the title's height, plus a 0.5 gap, plus the description's height, plus 0.4.
		// For example, a 0.8 title and a 2.0 description give 3.7.
		Height = titleText.Height + 0.5f + descText.Height + 0.4f;
		Width = baseWidth;
		
		// No background is set here; the paper sprite below is used instead. It is placed at
		// Height − 16.5, which shifts it down by its own height from the panel's height.
		ClearBackground();
		
		SpriteBase paperSprite = SpriteLoader.GetSpriteLoader().CreatePaperSprite(this.baseWidth, 16.5f, 1);
		AddChild(paperSprite);
		paperSprite.transform.localPosition = new Vector3(0,-16.5f + Height,0f);
		
		// The paper sprite gets a BoxCollider and a DungeonPanel_Attach that points back at this
		// panel.
		DungeonPanel_Attach da = (DungeonPanel_Attach)paperSprite.gameObject.AddComponent(typeof(DungeonPanel_Attach));
		paperSprite.gameObject.AddComponent(typeof(BoxCollider));
		da.Panel = this;
		
		//adjust the header and title to account for the paper sprite offset
		headerSprite.transform.localPosition = new Vector3(this.Width/2f - headerSprite.Width/2f - 0.2f, Height - headerSprite.Height + headerOffset, -0.1f);
		// The title's x is the panel's centre, which matches its centre alignment. The description
		// hangs 0.5 below the bottom of the title.
		titleText.transform.localPosition = new Vector3(this.Width/2f, Height - 0.2f, -0.2f);
		descText.transform.localPosition = new Vector3(this.Width/2f - descText.Width/2f, titleText.transform.localPosition.y - titleText.Height - 0.5f, -0.1f);
		descText.NormalisePosition();
	}
	
	public override void RefreshPanel()
	{
		base.RefreshPanel();
		
		titleText.NormalisePosition();
		descText.NormalisePosition();
		headerSprite.NormalisePosition();
	}
}
