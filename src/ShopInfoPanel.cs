/*
 * Builds the info panel for one ShopInteraction. CreateNew attaches the component to a new
 * GameObject, stores the shop, lays out the title, item details and the buy and compare buttons,
 * then refreshes. The buy button raises ShopPickupEvent carrying the shop, so purchases go through
 * the event handlers rather than this panel. The panel is removed on a move event.
 */
using UnityEngine;

public class ShopInfoPanel : InfoPanelBase
{
	protected ItemInfoPanel itemInfo;

	protected TextMeshBase shopText;

	protected StatDisplay goldDisplay;

	protected StatBarDisplay goldBar;

	protected ButtonBase buyButton;

	protected ButtonBase compareButton;

	protected bool buyingAllowed;

	protected ShopInteraction shop;

	public StatBarDisplay GoldBar
	{
		get
		{
			return this.goldBar;
		}
	}

	/// <summary>
	/// RefreshPanel reads this flag. CreateNew sets it true only after the first refresh, so the
	/// buy button starts disabled until the panel is refreshed again.
	/// </summary>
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

	protected override void SetupDDGameObject()
	{
		base.SetupDDGameObject();
		this.RemoveOn = RemoveOnEnum.MoveEvent;
	}

	public static ShopInfoPanel CreateNew(ShopInteraction _shop)
	{
		GameObject gameObject = new GameObject();
		ShopInfoPanel shopInfoPanel = (ShopInfoPanel)gameObject.AddComponent(typeof(ShopInfoPanel));
		shopInfoPanel.shop = _shop;
		shopInfoPanel.PopulatePanel();
		shopInfoPanel.RefreshPanel();
		shopInfoPanel.BuyingAllowed = true;
		return shopInfoPanel;
	}

	protected override void PopulatePanel()
	{
		PlayerObject player = GameManager.player;
		SpriteBase spriteFromNumber = SpriteLoader.GetSpriteLoader().GetSpriteFromNumber(29699, 6.9333334f, 9.6f);
		this.SetBackground(spriteFromNumber);
		this.spriteNumber = 3;
		this.shopText = TextMeshBase.CreateNew("fonts/PortCred_16");
		this.shopText.Text = "!#0.24,0.12,0#!" + this.shop.shopName;
		base.AddChild(this.shopText);
		// Centers the title horizontally, shifted right by 0.5, and places it 0.3 below the
		// panel's top edge.
		this.shopText.transform.localPosition = new Vector3(this.Width / 2f - this.shopText.Width / 2f + 0.5f, this.Height - 0.3f, -0.1f);
		this.itemInfo = ItemInfoPanel.CreateNew(this.shop.item, ItemInfoDisplayType.shop_full, 5.5f, 6.55f, 6.55f);
		base.AddChild(this.itemInfo);
		this.itemInfo.transform.localPosition = new Vector3(1.14f, 1.65f, -0.1f);
		this.itemInfo.RefreshPanel();
		this.buyButton = PaperTextButton.CreateNew(2.8f, 0.8f, this.textManager.GetText("UI_Shop_Buy"), 0, "fonts/DDCalli_18");
		this.buyButton.AddEvent(MouseEventType.mouseRelease, typeof(ShopPickupEvent), new object[]
		{
			this.shop
		});
		base.AddChild(this.buyButton);
		this.buyButton.transform.localPosition = new Vector3(1.1f, 0.7f, -1f);
		this.compareButton = PaperTextButton.CreateNew(2.8f, 0.8f, this.textManager.GetText("UI_Compare"), 1, "fonts/DDCalli_18");
		this.compareButton.AddEvent(MouseEventType.mouseRelease, typeof(InventoryCompareEvent), new object[0]);
		base.AddChild(this.compareButton);
		this.compareButton.transform.localPosition = new Vector3(4f, 0.7f, -0.5f);
		this.tabImageNum = 3078;
	}

	/// <summary>
	/// Interacting fires the same mouse-release event as clicking buy, but only while the button is
	/// enabled, so the affordability and inventory checks still apply.
	/// </summary>
	public override void PlayerInteract()
	{
		base.PlayerInteract();
		bool buttonEnabled = this.buyButton.ButtonEnabled;
		if (buttonEnabled)
		{
			this.buyButton.FireEvent(MouseEventType.mouseRelease);
		}
	}

	public override void RefreshPanel()
	{
		base.RefreshPanel();
		// Buy is enabled only when the item fits in the inventory, buying is allowed, and gold is
		// at least the item's value. For example, 40 gold against a 50-value item disables it.
		bool canBuy = GameManager.player.Inventory.CanAddItem(this.shop.item) && this.buyingAllowed;
		bool cantAfford = GameManager.player.Gold < this.shop.item.Value;
		if (cantAfford)
		{
			canBuy = false;
		}
		this.buyButton.ButtonEnabled = canBuy;
		this.itemInfo.RefreshPanel();
	}
}
