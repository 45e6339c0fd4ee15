/*
 * A shop pickup on the grid holds a list of items and builds an info panel for itself through
 * CreateInfoPanel. The panel shows the items as toggle buttons in a three-by-three grid. Clicking
 * a button fires a select event, which the panel's handler turns into the shop's currentItem, and
 * then a refresh event. RefreshPanel reads currentItem to show the price, the player's gold and
 * the gold left after buying, and to enable the buy button, which posts a pickup event carrying
 * the shop. The panel and its handler share the shop object, and the handler registered in
 * PopulatePanel is removed again in Destroy.
 */
using System.Collections.Generic;
using UnityEngine;

public class PotionShopInfoPanel : InfoPanelBase
{
	/// <summary>
	/// Removes the handler that PopulatePanel registered with EventManager, then lets the base
	/// class tear down the panel.
	/// </summary>
	public override void Destroy()
	{
		EventManager.RemoveHandler(this.panelHandler);
		base.Destroy();
	}
	protected override void SetupDDGameObject()
	{
		base.SetupDDGameObject();
		this.RemoveOn = RemoveOnEnum.MoveEvent;
	}
	/// <summary>
	/// Order matters here. PopulatePanel needs shop set and reads shop.currentItem.Value, so
	/// currentItem must already be non-null. RefreshPanel runs while buyingAllowed is still false,
	/// so the buy button starts disabled until a later refresh after BuyingAllowed is set to true.
	/// </summary>
	public static PotionShopInfoPanel CreateNew(PotionShopInteraction _shop)
	{
		PotionShopInfoPanel potionShopInfoPanel = new GameObject().AddComponent(typeof(PotionShopInfoPanel)) as PotionShopInfoPanel;
		potionShopInfoPanel.shop = _shop;
		potionShopInfoPanel.PopulatePanel();
		potionShopInfoPanel.RefreshPanel();
		potionShopInfoPanel.BuyingAllowed = true;
		return potionShopInfoPanel;
	}
	protected override void PopulatePanel()
	{
		PlayerObject player = GameManager.player;
		SpriteBase spriteFromNumber = SpriteLoader.GetSpriteLoader().GetSpriteFromNumber(29703, 6.93333340f, 9.60000038f);
		this.SetBackground(spriteFromNumber);
		this.spriteNumber = 7;
		this.shopText = TextMeshBase.CreateNew("fonts/PortCred_16");
		this.shopText.Text = "!#0.24,0.12,0#!" + this.shop.shopName;
		this.AddChild(this.shopText);
		// Centres the title horizontally with a 0.5 shift, half a unit below the panel's top edge.
		this.shopText.transform.localPosition = new Vector3(this.Width / 2f - this.shopText.Width / 2f + 0.5f, this.Height - 0.5f, -0.1f);
		this.shopCost = TextMeshBase.CreateNew("fonts/Arial24");
		this.shopCost.Text = "!#0.24,0.12,0#!" + this.shop.currentItem.Value;
		this.AddChild(this.shopCost);
		this.shopCost.transform.localPosition = new Vector3(2.3f, 7.85f, -0.2f);
		// Before any refresh, the remaining-gold text shows the full gold amount. Its prefix is
		// picked by sign: one below zero, another above zero, and the default at exactly zero.
		int val = GameManager.player.Gold;
		string text = "!#w#!";
		if (val < 0)
		{
			text = "!#1,0.5,0.5#!";
		}
		if (val > 0)
		{
			text = "!#0.5,1,0.5#!";
		}
		this.shopYourGold = TextMeshBase.CreateNew("fonts/Arial24");
		this.shopYourGold.Text = GameManager.player.Gold.ToString();
		this.AddChild(this.shopYourGold);
		this.shopYourGold.transform.localPosition = new Vector3(3.85f, 7.8f, -0.2f);
		this.shopRemainingGold = TextMeshBase.CreateNew("fonts/Arial24");
		this.shopRemainingGold.Text = text + val;
		this.AddChild(this.shopRemainingGold);
		this.shopRemainingGold.transform.localPosition = new Vector3(5.8f, 7.8f, -0.2f);
		this.itemButtons = new ToggleButtonGroup();
		int slotIndex = 0;
		foreach (InventoryItem inventoryItem in this.shop.itemList)
		{
			ToggleButton toggleButton = ToggleButton.CreateNew(1.36666667f, 1.36666667f, 30720, 30721, 30722, 30721);
			SpriteBase spriteBase = inventoryItem.CreateSprite(1f, 1f);
			toggleButton.AddChild(spriteBase);
			spriteBase.transform.localPosition = new Vector3(toggleButton.Width / 2f - 0.5f, toggleButton.Height / 2f - 0.5f, -0.2f);
			// Slots fill three columns row by row: indices 0–2 at y 4, 3–5 at y 2.1 and 6–8 at y
			// 0.2, in columns at x 1, 2.9 and 4.8. For example, index 4 gives (2.9, 2.1), which
			// the offsets below place at (3.15, 3.6). An index of 9 or more keeps (0, 0).
			float slotX = 0f;
			float slotY = 0f;
			switch (slotIndex)
			{
			case 0:
				slotX = 1f;
				slotY = 4f;
				break;
			case 1:
				slotX = 2.9f;
				slotY = 4f;
				break;
			case 2:
				slotX = 4.8f;
				slotY = 4f;
				break;
			case 3:
				slotX = 1f;
				slotY = 2.1f;
				break;
			case 4:
				slotX = 2.9f;
				slotY = 2.1f;
				break;
			case 5:
				slotX = 4.8f;
				slotY = 2.1f;
				break;
			case 6:
				slotX = 1f;
				slotY = 0.2f;
				break;
			case 7:
				slotX = 2.9f;
				slotY = 0.2f;
				break;
			case 8:
				slotX = 4.8f;
				slotY = 0.2f;
				break;
			}
			// On release the select event is added before the refresh event, matching the order in
			// which the shop's currentItem is set and then read.
			toggleButton.AddEvent(MouseEventType.mouseRelease, typeof(PotionShopSelectEvent), new object[]
			{
				inventoryItem,
				this.shop
			});
			toggleButton.AddEvent(MouseEventType.mouseRelease, typeof(UIRefreshPanelEvent), new object[]
			{
				this
			});
			toggleButton.AddEvent(MouseEventType.mouseOver, typeof(ShopMouseOverItemEvent), new object[]
			{
				inventoryItem
			});
			toggleButton.AddEvent(MouseEventType.mouseOut, typeof(ShopMouseExitItemEvent), new object[]
			{
				inventoryItem
			});
			// The first item starts selected: its button is toggled on, its release, over and out
			// events are fired as a click and hover would fire them, and its hover state is
			// cycled.
			if (slotIndex == 0)
			{
				toggleButton.ToggledOn = true;
				toggleButton.FireEvent(MouseEventType.mouseRelease);
				toggleButton.FireEvent(MouseEventType.mouseOver);
				toggleButton.FireEvent(MouseEventType.mouseOut);
				toggleButton.MouseOver();
				toggleButton.MouseOut();
			}
			this.itemButtons.AddButton(toggleButton);
			this.AddChild(toggleButton);
			toggleButton.transform.localPosition = new Vector3(slotX + 0.25f, slotY + 1.5f, -1f);
			slotIndex++;
		}
		// The buy button only posts a PotionShopPickupEvent with the shop; no gold or items are
		// moved here.
		this.buyButton = PaperTextButton.CreateNew(2.8f, 0.8f, this.textManager.GetText("UI_Shop_Buy"), 2, "fonts/DDCalli_18");
		this.buyButton.AddEvent(MouseEventType.mouseRelease, typeof(PotionShopPickupEvent), new object[]
		{
			this.shop
		});
		this.AddChild(this.buyButton);
		this.buyButton.transform.localPosition = new Vector3(1.1f, 0.75f, -1f);
		this.compareButton = PaperTextButton.CreateNew(2.8f, 0.8f, this.textManager.GetText("UI_Compare"), 1, "fonts/DDCalli_18");
		this.compareButton.AddEvent(MouseEventType.mouseRelease, typeof(InventoryCompareEvent), new object[0]);
		this.AddChild(this.compareButton);
		this.compareButton.transform.localPosition = new Vector3(3.9f, 0.75f, -0.5f);
		// The handler is registered only now, after the first item's events have already been
		// fired above.
		this.panelHandler = new PotionShopInfoPanelHandler(this);
		EventManager.AddHandler(this.panelHandler);
		this.tabImageNum = 3078;
	}
	/// <summary>
	/// An interaction acts as a buy click, but only while RefreshPanel has left the buy button
	/// enabled.
	/// </summary>
	public override void PlayerInteract()
	{
		base.PlayerInteract();
		if (this.buyButton.ButtonEnabled)
		{
			this.buyButton.FireEvent(MouseEventType.mouseRelease);
		}
	}
	/// <summary>
	/// Remaining gold is gold minus price. Gold 50 and price 30 give 20 with the positive prefix,
	/// while gold 20 gives -10 with the negative one. The buy button needs room in the inventory,
	/// BuyingAllowed, and gold at least equal to the price; when gold equals the price exactly, the
	/// remaining shows 0 and buying stays enabled.
	/// </summary>
	public override void RefreshPanel()
	{
		base.RefreshPanel();
		if (this.shop.currentItem != null)
		{
			this.shopCost.Text = "!#0.24,0.12,0#!" + this.shop.currentItem.Value;
			string text = "!#w#!";
			int num = GameManager.player.Gold - this.shop.currentItem.Value;
			if (num < 0)
			{
				text = "!#1,0.5,0.5#!";
			}
			if (num > 0)
			{
				text = "!#0.5,1,0.5#!";
			}
			this.shopYourGold.Text = GameManager.player.Gold.ToString();
			this.shopRemainingGold.Text = text + num;
		}
		bool buttonEnabled = GameManager.player.Inventory.CanAddItem(this.shop.currentItem) && this.buyingAllowed;
		if (GameManager.player.Gold < this.shop.currentItem.Value)
		{
			buttonEnabled = false;
		}
		this.buyButton.ButtonEnabled = buttonEnabled;
	}
	public bool BuyingAllowed
	{
		get
		{
			return this.buyingAllowed;
		}
		set
		{
			this.buyingAllowed = value;
		}
	}
	protected ToggleButtonGroup itemButtons;

	protected TextMeshBase shopText;

	protected TextMeshBase shopCost;

	protected TextMeshBase shopYourGold;

	protected TextMeshBase shopRemainingGold;

	protected ButtonBase buyButton;

	protected ButtonBase compareButton;

	protected bool buyingAllowed;

	protected PotionShopInteraction shop;

	protected PotionShopInfoPanelHandler panelHandler;
}
/// <summary>
/// Listens for select events and stores the clicked potion as the shop's current item, which the
/// panel reads on refresh.
/// </summary>
public class PotionShopInfoPanelHandler : GameEventHandler
{
	public PotionShopInfoPanelHandler(PotionShopInfoPanel _panel) : base(1000)
	{
		this.panel = _panel;
		this.typeList.Add(typeof(PotionShopSelectEvent));
	}
	public void ProcessGameEvent(PotionShopSelectEvent _event)
	{
		_event.shop.currentItem = _event.potion;
	}

	protected PotionShopInfoPanel panel;
}
/// <summary>
/// Grid pickup holding the shop's stock and the item currently selected in its panel.
/// </summary>
public class PotionShopInteraction : PickupBase
{
	public PotionShopInteraction(List<InventoryItem> _itemList)
	{
		this.spriteName = "textures/Shop";
		this.spriteNumber = 3078;
		this.pickupEventType = typeof(UIAddPotionShopPanel);
		this.itemList = _itemList;
		this.shopName = TextManager.getTextManager().GetPotionShopName();
		this.spent = false;
		this.depthPriority = 30;
		this.Setup();
	}
	protected override void SetupGraphic()
	{
		this.graphic = SpriteLoader.GetSpriteLoader().GetSpriteFromNumber(this.spriteNumber, 1f, 1f, 0.3f);
	}
	public override string ToString()
	{
		return "Potion Shop";
	}
	public InfoPanelBase CreateInfoPanel()
	{
		return PotionShopInfoPanel.CreateNew(this);
	}
	/// <summary>
	/// When concealed, the shop graphic is hidden and a generic shop indicator is placed at its
	/// grid cell instead.
	/// </summary>
	public override void Conceal(GridLevel _parentLevel)
	{
		this.scoutIndicator = new GenericShopIndicator(_parentLevel, this.gridX, this.gridY);
		this.graphic.Visible = false;
	}
	public string shopName;

	public List<InventoryItem> itemList;

	/// <summary>
	/// Set by PotionShopInfoPanelHandler; the panel dereferences it when populating and refreshing.
	/// </summary>
	public InventoryItem currentItem;

	public bool spent;
}
/// <summary>
/// Carries the shop whose current item is being bought; the panel's buy button posts it.
/// </summary>
public class PotionShopPickupEvent : GameEvent
{
	public PotionShopPickupEvent(PotionShopInteraction _shop)
	{
		this.shop = _shop;
	}
	public PotionShopInteraction shop;
}
public class PotionShopRegisterEvent : GameEvent
{
	public PotionShopRegisterEvent(PotionShopInteraction _shop)
	{
		this.shop = _shop;
	}
	public PotionShopInteraction shop;
}
/// <summary>
/// Carries the clicked potion and its shop to PotionShopInfoPanelHandler.
/// </summary>
public class PotionShopSelectEvent : GameEvent
{
	public PotionShopSelectEvent(InventoryItem _potion, PotionShopInteraction _shop)
	{
		this.shop = _shop;
		this.potion = _potion;
		this.storeEvent = false;
	}
	public PotionShopInteraction shop;

	public InventoryItem potion;
}
public class PotionShopSpawnEvent : SpawnPickupEventBase
{
	public PotionShopSpawnEvent(GridLevel _parentLevel, GridPos _gridPos) : base(_parentLevel, _gridPos)
	{
	}
}
