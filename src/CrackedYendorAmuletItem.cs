/*
 * One-use item that grants an ExperienceEvent with values 5 and 5 to the player; useType also
 * carries the InitialUseOnly flag.
 */
using UnityEngine;

public class CrackedYendorAmuletItem : InventoryItem
{
	public CrackedYendorAmuletItem()
		: base(2, 10, TextManager.getTextManager().GetText("InvItemName_CrackedYendorAmulet"), "textures/Bang", InventoryItemType.Physical)
	{
		itemType |= InventoryItemType.Lockerable;
		description = TextManager.getTextManager().GetText("InvItemDescription_CrackedYendorAmulet");
		explanation = TextManager.getTextManager().GetText("InvItemExplanation_CrackedYendorAmulet");
		hueShift = 0.2f;
		SetAllSpriteNumbers(9217);
		usable = true;
		useType = InventoryItemUseInfo.Player | InventoryItemUseInfo.InitialUseOnly;
	}

	public override void UseItem()
	{
		EventManager.AddEvent(new ExperienceEvent(GameManager.player, null, 5, 5));
		// The item is removed from the inventory directly rather than through a queued
		// InventoryRemoveItemEvent.
		GameManager.player.Inventory.RemoveItem(this);
		base.UseItem();
	}
}
