/*
 * Builds and refreshes a building sub-panel that offers a paid gamble for a number of mystery
 * items. PopulatePanel creates every child and lays them out bottom-up: the cost row at y 0.5, the
 * gamble button above it, the item slots above that, then the details, header and title, with the
 * paper background sized to reach just past the title. RefreshPanel runs right after PopulatePanel
 * in CreateNew, and the gamble button queues UIRefreshPanelEvent for this panel. It swaps
 * placeholder icons for the kingdom's gamble items, re-centres the cost row and enables the button
 * only when gold covers the price.
 */
using UnityEngine;
using System.Collections.Generic;

public class BuildingPanel_GoatGamble : BuildingPanel_Base {

	protected TextMeshBase titleText;
	protected TextMeshBase detailText;
	protected TextMeshBase gambleCostText;

	protected SpriteBase headerSprite;
	protected SpriteBase gambleCostSprite;

	protected PaperTextButton gambleButton;

	protected List<PrepOverlayButton> itemButtons;

	/// <summary>
	/// How many gamble items the panel shows and passes to GambleBackpackEvent; starts at 1 and is
	/// raised in PopulatePanel by completed quests.
	/// </summary>
	protected int numberOfItems = 1;

	/// <summary>
	/// Once the panel has stopped moving, normalises each text and sprite position a single time;
	/// normalisedText keeps this from repeating every frame.
	/// </summary>
	public void Update () {
		base.Update ();

		if(stoppedMoving == true && normalisedText == false){
			normalisedText = true;
			titleText.NormalisePosition();
			detailText.NormalisePosition();
			gambleCostText.NormalisePosition();
			gambleCostSprite.NormalisePosition();
			headerSprite.NormalisePosition();
		}

	}

	/// <summary>
	/// Creates a bare GameObject, attaches the panel, sets its parent, then builds and fills it;
	/// PopulatePanel must run before RefreshPanel because the refresh writes to the children
	/// PopulatePanel creates.
	/// </summary>
	public static BuildingPanel_GoatGamble CreateNew(BuildingBasePanel_new _parent){
		GameObject prefab = new GameObject();
		BuildingPanel_GoatGamble BuildingPanel_GoatGamble = (BuildingPanel_GoatGamble)prefab.AddComponent(typeof(BuildingPanel_GoatGamble));
		
		BuildingPanel_GoatGamble.parent = _parent;
		
		BuildingPanel_GoatGamble.PopulatePanel ();				
		BuildingPanel_GoatGamble.RefreshPanel();
		
		return BuildingPanel_GoatGamble;
	}

	protected override void PopulatePanel(){

		headerSprite = SpriteLoader.GetSpriteLoader().GetSpriteFromNumber(51200, 6.6666665f, 1.3f);
		AddChild(headerSprite);

		titleText = TextMeshBase.CreateNew("fonts/PortCred_20");
		titleText.DefaultColor = Color.black;
		AddChild(titleText);
		titleText.Text = textManager.GetText ("BuildingPanel_GoatGamble");
		titleText.Width = 5.0f;

		detailText = TextMeshBase.CreateNew("fonts/Arial 24");
		detailText.DefaultColor = new Color(0.24f,0.12f,0f);
		AddChild(detailText);

		// The TripleQuest03 check runs second, so completing it gives 3 items whether or not
		// TripleQuest02 is also complete.
		if(KingdomManager.questManager.CompleteQuests.Contains(typeof(TripleQuest02)) == true){
			numberOfItems = 2;
		}
		if(KingdomManager.questManager.CompleteQuests.Contains(typeof(TripleQuest03)) == true){
			numberOfItems = 3;
		}

		// Plural suffix passed as the second format argument: 1 item gets no suffix, 2 or 3 items
		// get "s".
		string s = string.Empty;
		if(numberOfItems > 1){
			s = "s";
		}

		detailText.Text = string.Format(textManager.GetText ("BuildingPanel_GoatGamble_Details"), numberOfItems, s);
		detailText.Width = 6.0f;

		gambleCostText = TextMeshBase.CreateNew("fonts/Arial 28");
		gambleCostText.DefaultColor = new Color(0.24f,0.12f,0f);
		AddChild(gambleCostText);
		gambleCostText.Text = InfoCarrier.GetInfoCarrier().GamblePrice.ToString ();

		gambleCostSprite = SpriteLoader.GetSpriteLoader().GetSpriteFromNumber(3072, 0.75f, 0.75f);
		AddChild(gambleCostSprite);
		// Centres the cost sprite, a 0.1 gap and the price text as one group: the sprite starts
		// half the group width left of the panel centre, and the text follows right after the gap.
		gambleCostSprite.transform.localPosition = new Vector3(this.Width/2 - (gambleCostText.Width+gambleCostSprite.Width+0.1f)/2,0.5f,-0.1f);

		gambleCostText.transform.localPosition = new Vector3(gambleCostSprite.transform.localPosition.x+gambleCostSprite.Width+0.1f,gambleCostSprite.transform.localPosition.y+gambleCostSprite.Height/2+gambleCostText.Height/2,-0.1f);

		gambleButton = PaperTextButton.CreateNew(4.0f,1.0f,textManager.GetText ("BuildingPanel_GoatGamble_Button"));
		AddChild(gambleButton);
		gambleButton.ButtonEnabled = true;
		gambleButton.transform.localPosition = new Vector3(this.Width/2 - (gambleButton.Width)/2,gambleCostSprite.transform.localPosition.y+gambleCostSprite.Height+0.3f,-0.2f);

		// Both handlers fire on release: the gamble receives the item count fixed at build time,
		// then this panel is passed on for a refresh.
		gambleButton.AddEvent(MouseEventType.mouseRelease,typeof(GambleBackpackEvent), new object[]{numberOfItems});
		gambleButton.AddEvent(MouseEventType.mouseRelease,typeof(UIRefreshPanelEvent), new object[]{this});

		itemButtons = new List<PrepOverlayButton>();

		// Places numberOfItems placeholder slots at (i+1)/(numberOfItems+1) of baseWidth; with 2
		// items their centres fall at one third and two thirds of the width.
		for(int i=0;i<numberOfItems;i++){
			PrepOverlayButton pob = PrepOverlayButton.CreateNew(PrepType.Prep);
			AddChild(pob);
			pob.transform.localPosition = new Vector3((baseWidth/(numberOfItems+1))*(i+1) - pob.Width/2, gambleButton.transform.localPosition.y+gambleButton.Height+0.4f, -0.15f);
			pob.Visible = true;
			SpriteBase sb = SpriteLoader.GetSpriteLoader().GetSpriteFromNumber(3086, 1f, 1f);
			pob.OverlayIcon = sb;
			pob.ToolTip = "???";											  
			itemButtons.Add (pob);
		}

		// The details sit above the first item slot, so at least one slot must exist;
		// numberOfItems is never below 1 here.
		detailText.transform.localPosition = new Vector3(this.Width/2 - (detailText.Width)/2,itemButtons[0].transform.localPosition.y+itemButtons[0].Height+0.3f + detailText.Height,-0.1f);


		headerSprite.transform.localPosition = new Vector3(this.Width/2 - (headerSprite.Width)/2,detailText.transform.localPosition.y+ 0.2f,-0.1f);

		titleText.transform.localPosition = new Vector3(this.Width/2 - (titleText.Width)/2,headerSprite.transform.localPosition.y+headerSprite.Height-0.2f-0.03333333f,-0.15f);

		// The background runs from the panel base to 0.3 above the title, so it grows with the
		// item row and the detail text.
		SpriteBase bg = SpriteLoader.GetSpriteLoader().CreatePaperSprite(baseWidth,titleText.transform.localPosition.y+0.3f,1);
		SetBackground(bg);

		base.PopulatePanel();

	}

	public override void RefreshPanel(){
		base.RefreshPanel();
		
		// Placeholders are replaced only when gamble items exist; the loop then reads
		// GambleItems[0] through GambleItems[numberOfItems-1], so a non-empty list must hold at
		// least numberOfItems entries.
		if(KingdomManager.kingdom.GambleItems.Count > 0){
			for(int i=0;i<numberOfItems;i++){
				InventoryItem item = (InventoryItem)InstanceBuilder.Build(KingdomManager.kingdom.GambleItems[i]);
				SpriteBase sp = item.CreateSprite(1f,1f);
				itemButtons[i].OverlayIcon = sp;
				// Events are cleared first, so each refresh leaves one hover pair bound to the
				// newly built item.
				itemButtons[i].ClearAllEvents();
				itemButtons[i].AddEvent(MouseEventType.mouseOver,typeof(PrepItemDetailShowEvent), new object[]{item,this});
				itemButtons[i].AddEvent(MouseEventType.mouseOut,typeof(UIDestroySubPanelEvent), new object[]{this});
				itemButtons[i].ToolTip = string.Empty;
			}
		}

		gambleButton.ButtonEnabled = true;

		gambleCostText.Text = InfoCarrier.GetInfoCarrier().GamblePrice.ToString ();

		// Repeats the PopulatePanel centring because the new price string can change
		// gambleCostText.Width.
		gambleCostSprite.transform.localPosition = new Vector3(this.Width/2 - (gambleCostText.Width+gambleCostSprite.Width+0.1f)/2,0.5f,-0.1f);
		gambleCostText.transform.localPosition = new Vector3(gambleCostSprite.transform.localPosition.x+gambleCostSprite.Width+0.1f,gambleCostSprite.transform.localPosition.y+gambleCostSprite.Height/2+gambleCostText.Height/2,-0.1f);


		gambleButton.ButtonEnabled = true;
		// A price equal to the gold still allows the gamble. Only a higher price, e.g. 100 against
		// 99 gold, prefixes the text marker and disables the button.
		if(InfoCarrier.GetInfoCarrier().GamblePrice > KingdomManager.kingdom.Gold){
			gambleCostText.Text = "!#a#!"+gambleCostText.Text;
			gambleButton.ButtonEnabled = false;
		}

		titleText.NormalisePosition();
		detailText.NormalisePosition();
		gambleCostText.NormalisePosition();
		gambleCostSprite.NormalisePosition();
		headerSprite.NormalisePosition();
	}


}
