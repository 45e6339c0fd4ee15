/*
 * Defines a lockerable physical inventory item that sets its texts and sprite in the constructor
 * and changes the holder's base damage and maximum mana when added to or removed from an
 * inventory, before the base class runs.
 */
using UnityEngine;

[System.Serializable]
public class CursedSwordItem : InventoryItem
{
	public CursedSwordItem() : base(25, 35, TextManager.getTextManager().GetText("InvItemName_CursedSword"), "textures/Bang", InventoryItemType.Physical)
	{
		itemType |= InventoryItemType.Lockerable;
		
		description = TextManager.getTextManager().GetText("InvItemDescription_CursedSword");
		explanation = TextManager.getTextManager().GetText("InvItemExplanation_CursedSword");
		
		SetAllSpriteNumbers( 9218);
	}
	
	
	// This stuff only removed inbetween encounters - item already slotted, can not equip
	public override void AddedToInventory(PlayerObject _player)	
	{	
		_player.BaseDamage += 2;
		_player.ManaMax += 1;
		
		base.AddedToInventory(_player);
	}
	
	public override void RemovedFromInventory(PlayerObject _player)
	{
		_player.BaseDamage -= 3;
		_player.ManaMax -= 2;
		
		// Keeps current mana within the lowered maximum: Mana 10 with ManaMax cut from 10 to 8
		// becomes 8.
		if (_player.Mana > _player.ManaMax) _player.Mana = _player.ManaMax;
		
		base.RemovedFromInventory(_player);
	}
}
