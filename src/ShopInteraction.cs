/// <summary>
/// A grid pickup for a shop that sells one item. Picking it up raises UIAddShopPanel, and
/// CreateInfoPanel builds a ShopInfoPanel for it. The shop takes a generated shop name, except for
/// a cracked Yendor amulet, which uses a fixed localized name. When concealed, it hides its graphic
/// behind a generic shop scout indicator. When shown, a bazaar scroll shop plays the secret-reveal
/// animation and sound, unless a game is loading or the player's health is zero or below.
/// </summary>
public class ShopInteraction : PickupBase
{
	public string shopName;

	public string itemName;

	public InventoryItem item;

	public bool spent;

	public ShopInteraction(InventoryItem _item)
	{
		this.spriteName = "textures/Shop";
		this.spriteNumber = 3078;
		this.pickupEventType = typeof(UIAddShopPanel);
		this.item = _item;
		this.itemName = this.item.Name;
		bool flag = this.item.GetType() != typeof(CrackedYendorAmuletItem);
		if (flag)
		{
			this.shopName = TextManager.getTextManager().GetShopName();
		}
		else
		{
			this.shopName = TextManager.getTextManager().GetText("InvItemName_CrackedYendorAmulet_shop");
		}
		this.spent = false;
		this.depthPriority = 30;
		this.Setup();
	}

	public override string ToString()
	{
		return "Shop : " + this.item.Name;
	}

	public InfoPanelBase CreateInfoPanel()
	{
		ShopInfoPanel result = ShopInfoPanel.CreateNew(this);
		return result;
	}

	public override void Conceal(GridLevel _parentLevel)
	{
		this.scoutIndicator = new GenericShopIndicator(_parentLevel, this.gridX, this.gridY);
		this.graphic.Visible = false;
	}

	public override void Show(GridLevel _parentLevel)
	{
		base.Show(_parentLevel);
		bool flag = this.item.GetType() == typeof(BazaarScrollItem) && !InfoCarrier.GetInfoCarrier().IsLoading && GameManager.player.Health > 0;
		if (flag)
		{
			EventManager.AddEvent(new AnimSecretRevealEvent(new GridPos(this.gridX, this.gridY), _parentLevel, 0f));
			EventManager.AddEvent(new AudioSecretEvent(0f));
		}
	}
}
