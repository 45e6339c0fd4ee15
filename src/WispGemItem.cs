/*
 * Lockerable equipment item that adds five to the player's bonus damage percentage when it enters
 * the inventory and takes five away when it leaves.
 */
using UnityEngine;

public class WispGemItem : InventoryItem
{

	public WispGemItem() : base(1, 10, TextManager.getTextManager().GetText("InvItemName_WispGem"), "textures/Bang", InventoryItemType.Equipment | InventoryItemType.Special)
	{
		itemType |= InventoryItemType.Lockerable;
		description = TextManager.getTextManager().GetText("InvItemDescription_WispGem");
		explanation = TextManager.getTextManager().GetText("InvItemExplanation_WispGem");
		SetAllSpriteNumbers(9228);
	}
	
	public override void AddedToInventory(PlayerObject _player)
	{
		// The base hook runs after the bonus changes, both here and on removal.
		_player.BonusDamagePercentage += 5;
		base.AddedToInventory(_player);
	}
	
	public override void RemovedFromInventory(PlayerObject _player)
	{
		_player.BonusDamagePercentage -= 5;
		base.RemovedFromInventory(_player);
	}
}
