/*
 * Lockerable physical item that grants the player a burning strike effect while it is in the
 * inventory.
 */
using UnityEngine;

public class WhurrSwordItem : InventoryItem
{
	public WhurrSwordItem() : base(15, 45, TextManager.getTextManager().GetText("InvItemName_WhurrSword"), "textures/Bang", InventoryItemType.Physical)
	{
		itemType |= InventoryItemType.Lockerable;
		description = TextManager.getTextManager().GetText("InvItemDescription_WhurrSword");
		explanation = TextManager.getTextManager().GetText("InvItemExplanation_WhurrSword");

		SetAllSpriteNumbers(19460);
	}
	
	public override void AddedToInventory(PlayerObject _player)
	{
		// The effect is added by type here and removed by type on removal, so the pair brackets
		// the time the item is held.
		_player.Effects.AddEffect(typeof(BurningStrikeEffect));
		base.AddedToInventory(_player);
	}

	public override void RemovedFromInventory(PlayerObject _player)
	{
		_player.Effects.RemoveEffect(typeof(BurningStrikeEffect));
		base.RemovedFromInventory(_player);
	}
}
