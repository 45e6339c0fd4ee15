/*
 * Builds the top panel of a building view: a header picture, a centred title and a description,
 * all looked up from the building's name, plus a close button. Instead of the standard background,
 * it attaches a tall, fixed paper sprite that hangs below the panel and carries a
 * BuildingPanel_Attach link and a BoxCollider. The panel's Height follows the description, and the
 * TargetY override pins the panel to y 19 based on that height.
 */
using UnityEngine;

public class BuildingPanel_Header : BuildingPanel_Base {
	
	public override float TargetY {
		get{
			return base.TargetY;
		}
		// The assigned value is ignored: the stored target is always 19 minus Height, so the
		// panel's top edge stays at 19 however tall the panel is.
		set{
			base.TargetY = 19.0f-Height;
		}
	}

	protected TextMeshBase titleText;
	protected TextMeshBase descText;
	
	protected SpriteBase headerSprite;
	
	protected PaperTextButton closeButton;
	
	public void Update () {
		base.Update ();

		if(stoppedMoving == true && normalisedText == false){
			normalisedText = true;
			titleText.NormalisePosition();
			descText.NormalisePosition();
			headerSprite.NormalisePosition();
		}

	}
	
	/// <summary>
	/// parent is set before PopulatePanel because that method reads parent.Building for its sprite
	/// and text keys.
	/// </summary>
	public static BuildingPanel_Header CreateNew(BuildingBasePanel_new _parent){
		GameObject prefab = new GameObject();
		BuildingPanel_Header BuildingPanel_BuildingHeader = (BuildingPanel_Header)prefab.AddComponent(typeof(BuildingPanel_Header));
		
		BuildingPanel_BuildingHeader.parent = _parent;
		
		BuildingPanel_BuildingHeader.PopulatePanel ();				
		BuildingPanel_BuildingHeader.RefreshPanel();
		
		return BuildingPanel_BuildingHeader;
	}

	protected override void PopulatePanel(){
		headerSprite = SpriteLoader.GetSpriteLoader().GetSpriteFromNumber(this.parent.Building.SpriteNum_Header, 6.6666665f, 2.6666667f);
		AddChild(headerSprite);
		
		titleText = TextMeshBase.CreateNew("fonts/PortCred_20");
		AddChild(titleText);
		titleText.Alignment = DDTextAlignment.centre;
		titleText.DefaultColor = new Color(0.9607843f,0.89411765f,0.827451f);
		titleText.Text = textManager.GetText (this.parent.Building.Name + "_Title");
		titleText.Width = 5.0f;

		descText = TextMeshBase.CreateNew("fonts/Arial 24");
		AddChild(descText);
		descText.DefaultColor = new Color(0.24f,0.12f,0f);
		descText.Text = textManager.GetText (this.parent.Building.Name + "_Description_Default");
		descText.Width = 6.0f;

		// The three bank levels format their description with the kingdom's gold maximum and gold
		// allowance; other buildings use the looked-up text unformatted.
		if(this.parent.Building.GetType() == typeof(Bank_lvl1) || this.parent.Building.GetType() == typeof(Bank_lvl2) || this.parent.Building.GetType() == typeof(Bank_lvl3)){
			descText.Text = string.Format(TextManager.getTextManager().GetText(this.parent.Building.Name + "_Description_Default"),KingdomManager.kingdom.GoldMax, InfoCarrier.GetInfoCarrier().GoldAllowance);
		}

		// Height covers the header less a 0.2 overlap, plus the description and 0.4 of padding; an
		// empty description drops both the description and the padding.
		Height = headerSprite.Height - 0.2f + descText.Height + 0.4f;

		if(descText.Text == string.Empty){
			Height = headerSprite.Height - 0.2f;
		}

		Width = baseWidth;
		ClearBackground();
		// The 16.5-tall background is shifted down by 16.5 minus Height, so its top lines up with
		// the panel's top and the rest extends below it.
		SpriteBase bg1 = SpriteLoader.GetSpriteLoader().CreatePaperSprite(baseWidth,16.5f,1);
		AddChild(bg1);
		bg1.transform.localPosition = new Vector3(0,-16.5f+Height,0);

		BuildingPanel_Attach attach = (BuildingPanel_Attach)bg1.gameObject.AddComponent(typeof(BuildingPanel_Attach));
		bg1.gameObject.AddComponent(typeof(BoxCollider));
		attach.Panel = this;
		
		headerSprite.transform.localPosition = new Vector3(this.Width/2 - headerSprite.Width/2,Height - headerSprite.Height,-0.09f);

		// The title's x is the panel centre because its alignment is centred; its y is 1.4333333
		// above the header's base plus half the title height.
		titleText.transform.localPosition = new Vector3(this.Width/2,headerSprite.transform.localPosition.y+1.4333333f + titleText.Height/2,-0.1f);

		descText.transform.localPosition = new Vector3(this.Width/2 - descText.Width/2,headerSprite.transform.localPosition.y+0.2f,-0.1f);
	
		closeButton = PaperTextButton.CreateNew(1.0f,1.0f,"x",1);
		AddChild(closeButton);
		// The close button sits one unit in from the top-right corner.
		closeButton.transform.localPosition = new Vector3(this.Width-1.0f,this.Height-1.0f,-0.3f);
		
		closeButton.AddEvent(MouseEventType.mouseRelease,typeof(UIHideBuildingPanelEvent), new object[0]);


	}

	public override void RefreshPanel(){
		base.RefreshPanel();

		titleText.NormalisePosition();
		descText.NormalisePosition();
		headerSprite.NormalisePosition();
	}

}
