using UnityEngine;

/// <summary>
/// The whole amulet of Yendor: using it grants a level's worth of experience, once.
/// </summary>
public class YendorAmuletItem : InventoryItem
{
	public YendorAmuletItem()
		: base(25, 50, TextManager.getTextManager().GetText("InvItemName_YendorAmulet"), "textures/Bang", InventoryItemType.Physical)
	{
		itemType |= InventoryItemType.Lockerable;
		description = TextManager.getTextManager().GetText("InvItemDescription_YendorAmulet");
		explanation = TextManager.getTextManager().GetText("InvItemExplanation_YendorAmulet");
		SetAllSpriteNumbers(9217);
		usable = true;
		useType = InventoryItemUseInfo.Player | InventoryItemUseInfo.InitialUseOnly;
	}

	public override void UseItem()
	{
		EventManager.AddEvent(new ExperienceEvent(GameManager.player, null, 10, 10));
		GameManager.player.Inventory.RemoveItem(this);
		base.UseItem();
	}
}
