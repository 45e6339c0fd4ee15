/*
 * A lockerable physical sword item with localized text. Holding it raises the player's BaseDamage
 * by 4.
 */
using UnityEngine;

public class FineSwordItem : InventoryItem
{
	//constructor
    public FineSwordItem()
		: base(15, 35, TextManager.getTextManager().GetText("InvItemName_FineSword"), "textures/Bang", InventoryItemType.Physical)
	{
		this.itemType |= InventoryItemType.Lockerable;
		description = TextManager.getTextManager().GetText("InvItemDescription_FineSword");
		explanation = TextManager.getTextManager().GetText("InvItemExplanation_FineSword");
		SetAllSpriteNumbers(25612);
		
	}

	//has been added to the inventory
	public override void AddedToInventory(PlayerObject _player)
	{
		_player.BaseDamage = _player.BaseDamage + 4;
		
		base.AddedToInventory(_player);
	}

	//has been removed from the inventory
	public override void RemovedFromInventory(PlayerObject _player)
	{
		// This subtracts the same 4 that was added on pickup, so BaseDamage goes from 10 to 14 and
		// back to 10.
		_player.BaseDamage = _player.BaseDamage - 4;
		
		base.RemovedFromInventory(_player);
	}

}
