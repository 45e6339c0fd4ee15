/*
 * Lockerable equipment item that raises the player's bonus damage percentage by five while it is
 * in the inventory.
 */
using UnityEngine;

public class WarlordGoatHornItem : InventoryItem
{
	public WarlordGoatHornItem() : base(1, 1, TextManager.getTextManager().GetText("InvItemName_WarlordGoatHorn"), "textures/Bang", InventoryItemType.Equipment)
	{
		itemType |= InventoryItemType.Lockerable;
		description = TextManager.getTextManager().GetText("InvItemDescription_WarlordGoatHorn");
		explanation = TextManager.getTextManager().GetText("InvItemExplanation_WarlordGoatHorn");
	    
		SetAllSpriteNumbers(14336);
	}
	
	public override void AddedToInventory(PlayerObject _player)
	{
		// Removal subtracts the same five, so each add must be paired with one removal to keep the
		// bonus balanced.
		_player.BonusDamagePercentage += 5;
		base.AddedToInventory(_player);
	}

	public override void RemovedFromInventory(PlayerObject _player)
	{
		_player.BonusDamagePercentage -= 5;
		base.RemovedFromInventory(_player);
	}
}
