/*
 * Held item whose only behaviour beyond the base class is setting conversionValue to 100 once it
 * is added to an inventory.
 */
using UnityEngine;

public class CrackedSpiritHeartItem : InventoryItem
{
	public CrackedSpiritHeartItem()
		: base(1, 33, TextManager.getTextManager().GetText("InvItemName_CrackedSpirit"), "textures/Bang", InventoryItemType.Physical)
	{
		itemType |= InventoryItemType.Lockerable;
		description = TextManager.getTextManager().GetText("InvItemDescription_CrackedSpirit");
		explanation = TextManager.getTextManager().GetText("InvItemExplanation_CrackedSpirit");
		SetAllSpriteNumbers(19466);
		hueShift = 0.5f;
	}

	public override void AddedToInventory(PlayerObject _player)
	{
		base.AddedToInventory(_player);
		// This is assigned after the base call, so 100 is the value left whatever that call sets.
		conversionValue = 100;
	}

	public override void RemovedFromInventory(PlayerObject _player)
	{
		base.RemovedFromInventory(_player);
	}
}
