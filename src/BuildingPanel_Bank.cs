/*
 * Builds and refreshes the bank panel, which sells two upgrades: an extra locker slot, offered
 * once a level-3 adventurers guild exists, and an extra veto slot, offered once a level-3 bazaar
 * exists. CreateNew attaches the component, PopulatePanel lays out the fixed sprites, texts and
 * buy buttons, and RefreshPanel then resets both offers, prices them from the kingdom's current
 * state and wires the click events. A purchase queues a UIRefreshPanelEvent for this panel, so
 * prices and sold-out states are recomputed after each buy.
 */
using UnityEngine;
using System.Xml.Serialization;
using System.Xml.Schema;
public class BuildingPanel_Bank : BuildingPanel_Base
{
	protected TextMeshBase titleText;

	protected TextMeshBase lockerCostText;

	protected TextMeshBase vetoCostText;

	protected TextMeshBase lockerHeader;

	protected TextMeshBase vetoHeader;

	protected TextMeshBase lockerDesc;

	protected TextMeshBase vetoDesc;

	protected SpriteBase lockerCostSprite;

	protected SpriteBase vetoCostSprite;

	protected SpriteBase headerSprite;

	protected PaperTextButton lockerSlotBribeButton;

	protected PaperTextButton vetoSlotBribeButton;

	/// <summary>
	/// Calls base.Update first so the slide animation advances, then normalises every child's
	/// position a single time once the panel has stopped; the TargetY setter clears normalisedText
	/// again when a new slide begins.
	/// </summary>
	public void Update()
	{
		base.Update();
		if (stoppedMoving && !normalisedText)
		{
			normalisedText = true;
			titleText.NormalisePosition();
			lockerCostText.NormalisePosition();
			vetoCostText.NormalisePosition();
			lockerHeader.NormalisePosition();
			vetoHeader.NormalisePosition();
			lockerDesc.NormalisePosition();
			vetoDesc.NormalisePosition();
			lockerCostSprite.NormalisePosition();
			vetoCostSprite.NormalisePosition();
			headerSprite.NormalisePosition();
		}
	}

	/// <summary>
	/// parent is assigned before PopulatePanel runs, and RefreshPanel uses the buttons and texts
	/// that PopulatePanel creates, so these calls must stay in this order.
	/// </summary>
	public static BuildingPanel_Bank CreateNew(BuildingBasePanel_new _parent)
	{
		GameObject gameObject = new GameObject();
		BuildingPanel_Bank buildingPanel_Bank = (BuildingPanel_Bank)gameObject.AddComponent(typeof(BuildingPanel_Bank));
		buildingPanel_Bank.parent = _parent;
		buildingPanel_Bank.PopulatePanel();
		buildingPanel_Bank.RefreshPanel();
		return buildingPanel_Bank;
	}

	/// <summary>
	/// Lays the panel out from the bottom up: each element's y is computed from the element placed
	/// before it, ending with the header sprite and title, so reordering these statements changes
	/// the layout.
	/// </summary>
	protected override void PopulatePanel()
	{
		headerSprite = SpriteLoader.GetSpriteLoader().GetSpriteFromNumber(51207, 6.6666665f, 1.3f);
		AddChild(headerSprite);
		titleText = TextMeshBase.CreateNew("fonts/PortCred_20");
		titleText.DefaultColor = Color.black;
		AddChild(titleText);
		titleText.Text = textManager.GetText("BuildingPanel_bankServices");
		titleText.Width = 5f;
		lockerSlotBribeButton = PaperTextButton.CreateNew(3f, 1f, textManager.GetText("BuildingPanel_buy"), 0);
		AddChild(lockerSlotBribeButton);
		// The button is shifted left of the centre line by its own width, while the cost sprite
		// below starts 0.2 right of centre.
		lockerSlotBribeButton.transform.localPosition = new Vector3(Width / 2f - lockerSlotBribeButton.Width, 0.3f, -0.15f);
		lockerSlotBribeButton.LockVisibility = true;
		lockerCostSprite = SpriteLoader.GetSpriteLoader().GetSpriteFromNumber(3072, 0.75f, 0.75f);
		AddChild(lockerCostSprite);
		lockerCostSprite.transform.localPosition = new Vector3(Width / 2f + 0.2f, lockerSlotBribeButton.transform.localPosition.y + lockerSlotBribeButton.Height / 2f - lockerCostSprite.Height / 2f, -0.1f);
		lockerCostSprite.LockVisibility = true;
		lockerCostText = TextMeshBase.CreateNew("fonts/Arial 28");
		lockerCostText.DefaultColor = new Color(0.24f, 0.12f, 0f);
		AddChild(lockerCostText);
		// RefreshPanel overwrites this text with the computed cost.
		lockerCostText.Text = "1000";
		lockerCostText.transform.localPosition = new Vector3(lockerCostSprite.transform.localPosition.x + lockerCostSprite.Width + 0.2f, lockerSlotBribeButton.transform.localPosition.y + lockerSlotBribeButton.Height / 2f + lockerCostText.Height / 2f, -0.1f);
		lockerDesc = TextMeshBase.CreateNew("fonts/Arial 24");
		lockerDesc.DefaultColor = new Color(0.24f, 0.12f, 0f);
		AddChild(lockerDesc);
		lockerDesc.Text = textManager.GetText("Bank_BuyLocker_ToolTip");
		lockerDesc.Width = 6f;
		lockerDesc.transform.localPosition = new Vector3(Width / 2f - lockerDesc.Width / 2f, lockerSlotBribeButton.transform.localPosition.y + lockerSlotBribeButton.Height + lockerDesc.Height + 0.2f, -0.1f);
		lockerHeader = TextMeshBase.CreateNew("fonts/PortCred_16");
		lockerHeader.DefaultColor = new Color(0.24f, 0.12f, 0f);
		AddChild(lockerHeader);
		lockerHeader.Text = textManager.GetText("BuildingPanel_bankLocker");
		lockerHeader.Width = 6f;
		lockerHeader.transform.localPosition = new Vector3(Width / 2f - lockerHeader.Width / 2f, lockerDesc.transform.localPosition.y + 0.2f + lockerHeader.Height, -0.1f);
		vetoSlotBribeButton = PaperTextButton.CreateNew(3f, 1f, textManager.GetText("BuildingPanel_buy"), 1);
		AddChild(vetoSlotBribeButton);
		// The veto block starts 0.3 above the locker header, so it stacks above the whole locker
		// block.
		vetoSlotBribeButton.transform.localPosition = new Vector3(Width / 2f - vetoSlotBribeButton.Width, lockerHeader.transform.localPosition.y + 0.3f, -0.15f);
		vetoSlotBribeButton.LockVisibility = true;
		vetoCostSprite = SpriteLoader.GetSpriteLoader().GetSpriteFromNumber(3072, 0.75f, 0.75f);
		AddChild(vetoCostSprite);
		vetoCostSprite.transform.localPosition = new Vector3(Width / 2f + 0.2f, vetoSlotBribeButton.transform.localPosition.y + vetoSlotBribeButton.Height / 2f - vetoCostSprite.Height / 2f, -0.1f);
		vetoCostSprite.LockVisibility = true;
		vetoCostText = TextMeshBase.CreateNew("fonts/Arial 28");
		vetoCostText.DefaultColor = new Color(0.24f, 0.12f, 0f);
		AddChild(vetoCostText);
		vetoCostText.Text = "1000";
		vetoCostText.transform.localPosition = new Vector3(vetoCostSprite.transform.localPosition.x + vetoCostSprite.Width + 0.2f, vetoSlotBribeButton.transform.localPosition.y + vetoSlotBribeButton.Height / 2f + vetoCostText.Height / 2f, -0.1f);
		vetoDesc = TextMeshBase.CreateNew("fonts/Arial 24");
		vetoDesc.DefaultColor = new Color(0.24f, 0.12f, 0f);
		AddChild(vetoDesc);
		vetoDesc.Text = textManager.GetText("Bank_BuyVeto_ToolTip");
		vetoDesc.Width = 6f;
		vetoDesc.transform.localPosition = new Vector3(Width / 2f - vetoDesc.Width / 2f, vetoSlotBribeButton.transform.localPosition.y + vetoSlotBribeButton.Height + vetoDesc.Height + 0.2f, -0.1f);
		vetoHeader = TextMeshBase.CreateNew("fonts/PortCred_16");
		vetoHeader.DefaultColor = new Color(0.24f, 0.12f, 0f);
		AddChild(vetoHeader);
		vetoHeader.Text = textManager.GetText("BuildingPanel_bankVeto");
		vetoHeader.Width = 6f;
		vetoHeader.transform.localPosition = new Vector3(Width / 2f - vetoHeader.Width / 2f, vetoDesc.transform.localPosition.y + 0.2f + vetoHeader.Height, -0.1f);
		// Header sprite and title are placed last because their y depends on the veto header, the
		// topmost offer element.
		headerSprite.transform.localPosition = new Vector3(Width / 2f - headerSprite.Width / 2f, vetoHeader.transform.localPosition.y + 0.2f, -0.1f);
		titleText.transform.localPosition = new Vector3(Width / 2f - titleText.Width / 2f, headerSprite.transform.localPosition.y + headerSprite.Height - 14f / 60f, -0.15f);
		// The background ends 0.3 above the title and must be set before base.PopulatePanel, which
		// adds components to the background's game object.
		SpriteBase a = SpriteLoader.GetSpriteLoader().CreatePaperSprite(baseWidth, titleText.transform.localPosition.y + 0.3f, 1);
		SetBackground(a);
		base.PopulatePanel();
	}

	/// <summary>
	/// Starts both offers from a neutral state: buttons enabled with no tooltip and pushed to z 10,
	/// cost sprite and text hidden, and all click events cleared so repeated refreshes do not stack
	/// duplicate handlers. Each offer is re-enabled only if its prerequisite building exists.
	/// </summary>
	public override void RefreshPanel()
	{
		base.RefreshPanel();
		lockerSlotBribeButton.ButtonEnabled = true;
		lockerSlotBribeButton.ToolTip = string.Empty;
		lockerSlotBribeButton.transform.localPosition = new Vector3(lockerSlotBribeButton.transform.localPosition.x, lockerSlotBribeButton.transform.localPosition.y, 10f);
		lockerCostSprite.Visible = false;
		lockerCostText.Visible = false;
		lockerSlotBribeButton.ClearAllEvents();
		vetoSlotBribeButton.ButtonEnabled = true;
		vetoSlotBribeButton.ToolTip = string.Empty;
		vetoSlotBribeButton.transform.localPosition = new Vector3(vetoSlotBribeButton.transform.localPosition.x, vetoSlotBribeButton.transform.localPosition.y, 10f);
		vetoCostSprite.Visible = false;
		vetoCostText.Visible = false;
		vetoSlotBribeButton.ClearAllEvents();
		AdventurersGuild_lvl3 adventurersGuild_lvl = null;
		Bazaar_lvl3 bazaar_lvl = null;
		// Matches exact runtime types, so subclasses are not counted; if several matching
		// buildings exist, the last one in the list is used.
		foreach (BuildingBase building in KingdomManager.kingdom.Buildings)
		{
			if (building.GetType() == typeof(AdventurersGuild_lvl3))
			{
				adventurersGuild_lvl = (AdventurersGuild_lvl3)building;
			}
			if (building.GetType() == typeof(Bazaar_lvl3))
			{
				bazaar_lvl = (Bazaar_lvl3)building;
			}
		}
		// Locker price tiers by current slot count: below 7 costs 9999, 7 costs 39999, and 8 or
		// more costs 99999 because the second check overrides the first.
		int lockerCost = 9999;
		if (adventurersGuild_lvl != null)
		{
			lockerCostSprite.Visible = true;
			lockerCostText.Visible = true;
			lockerSlotBribeButton.Visible = true;
			// Brings the button forward to z -0.2, undoing the z 10 set in the reset above.
			lockerSlotBribeButton.transform.localPosition = new Vector3(lockerSlotBribeButton.transform.localPosition.x, lockerSlotBribeButton.transform.localPosition.y, -0.2f);
			if (adventurersGuild_lvl.Slots.Count >= 7)
			{
				lockerCost = 39999;
			}
			if (adventurersGuild_lvl.Slots.Count >= 8)
			{
				lockerCost = 99999;
			}
			lockerCostText.Text = lockerCost + string.Empty;
			// If affordable, one release fires three events in order: add the slot, deduct the
			// cost as a negative gold amount, refresh this panel. Otherwise the button is disabled
			// and the price text gets a prefix; for example 8 slots cost 99999, so 50000 gold
			// disables the button.
			if (KingdomManager.kingdom.Gold >= lockerCost)
			{
				lockerSlotBribeButton.AddEvent(MouseEventType.mouseRelease, typeof(LockerSlotAddEvent));
				lockerSlotBribeButton.AddEvent(MouseEventType.mouseRelease, typeof(AddKingdomGoldEvent), -lockerCost);
				lockerSlotBribeButton.AddEvent(MouseEventType.mouseRelease, typeof(UIRefreshPanelEvent), this);
			}
			else
			{
				lockerSlotBribeButton.ButtonEnabled = false;
				lockerCostText.Text = "!#a#!" + lockerCostText.Text;
			}
			// Nine or more slots overrides both branches above: the button is disabled and pushed
			// back, the sprite is hidden and the price is replaced with the sold-out text, even if
			// purchase events were added.
			if (adventurersGuild_lvl.Slots.Count >= 9)
			{
				lockerSlotBribeButton.ButtonEnabled = false;
				lockerSlotBribeButton.transform.localPosition = new Vector3(lockerSlotBribeButton.transform.localPosition.x, lockerSlotBribeButton.transform.localPosition.y, 10f);
				lockerCostSprite.Visible = false;
				lockerCostText.Text = textManager.GetText("Bank_BuyVetoLocker_SoldOut");
			}
			lockerDesc.Text = textManager.GetText("Bank_BuyLocker_ToolTip");
		}
		else
		{
			// Without a level-3 guild the button and cost stay in their reset state and only the
			// description switches to the waiting text.
			lockerDesc.Text = textManager.GetText("Bank_BuyLocker_ToolTip_Wait");
		}
		// Veto tiers use exact counts: 5 items cost 59999, 6 cost 79999, and any other count keeps
		// 19999; for example 3 veto items cost 19999, while 7 or more are caught by the sold-out
		// check below.
		int vetoCost = 19999;
		if (bazaar_lvl != null)
		{
			vetoCostSprite.Visible = true;
			vetoCostText.Visible = true;
			vetoSlotBribeButton.Visible = true;
			vetoSlotBribeButton.transform.localPosition = new Vector3(vetoSlotBribeButton.transform.localPosition.x, vetoSlotBribeButton.transform.localPosition.y, -0.2f);
			if (KingdomManager.kingdom.VetoItems.Count == 5)
			{
				vetoCost = 59999;
			}
			if (KingdomManager.kingdom.VetoItems.Count == 6)
			{
				vetoCost = 79999;
			}
			vetoCostText.Text = vetoCost + string.Empty;
			if (KingdomManager.kingdom.Gold >= vetoCost)
			{
				// Same three-event purchase sequence as the locker offer, with the veto cost
				// deducted.
				vetoSlotBribeButton.AddEvent(MouseEventType.mouseRelease, typeof(AddVetoSlotEvent));
				vetoSlotBribeButton.AddEvent(MouseEventType.mouseRelease, typeof(AddKingdomGoldEvent), -vetoCost);
				vetoSlotBribeButton.AddEvent(MouseEventType.mouseRelease, typeof(UIRefreshPanelEvent), this);
			}
			else
			{
				vetoSlotBribeButton.ButtonEnabled = false;
				vetoCostText.Text = "!#a#!" + vetoCostText.Text;
			}
			// Seven or more veto items marks the offer sold out, overriding the affordability
			// result.
			if (KingdomManager.kingdom.VetoItems.Count >= 7)
			{
				vetoSlotBribeButton.ButtonEnabled = false;
				vetoSlotBribeButton.transform.localPosition = new Vector3(vetoSlotBribeButton.transform.localPosition.x, vetoSlotBribeButton.transform.localPosition.y, 10f);
				vetoCostSprite.Visible = false;
				vetoCostText.Text = textManager.GetText("Bank_BuyVetoLocker_SoldOut");
			}
			vetoDesc.Text = textManager.GetText("Bank_BuyVeto_ToolTip");
		}
		else
		{
			vetoDesc.Text = textManager.GetText("Bank_BuyVeto_ToolTip_Wait");
		}
		// Positions are normalised after every refresh because the texts above may have changed.
		titleText.NormalisePosition();
		lockerCostText.NormalisePosition();
		vetoCostText.NormalisePosition();
		lockerHeader.NormalisePosition();
		vetoHeader.NormalisePosition();
		lockerDesc.NormalisePosition();
		vetoDesc.NormalisePosition();
		lockerCostSprite.NormalisePosition();
		vetoCostSprite.NormalisePosition();
		headerSprite.NormalisePosition();
	}
}
