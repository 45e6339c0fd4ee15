/*
 * Inventory item that raises the player's base damage by 5 while held and takes it back when
 * removed.
 */
using UnityEngine;

public class TaurogBladeItem : InventoryItem
{
	public TaurogBladeItem() : base(0, 60, TextManager.getTextManager().GetText("InvItemName_TaurogBlade"), "textures/Bang", InventoryItemType.Mounts)
	{
		description = TextManager.getTextManager().GetText("InvItemDescription_TaurogBlade");
		explanation = TextManager.getTextManager().GetText("InvItemExplanation_TaurogBlade");
		
		SetAllSpriteNumbers(25607);
	}
	
	
	public override void AddedToInventory(PlayerObject _player)
	{
		// Adding and removing change BaseDamage by the same 5, so a pair cancels: 10 becomes 15,
		// then 10 again.
		_player.BaseDamage = _player.BaseDamage + 5;
		
		base.AddedToInventory(_player);
	}
	
	
	public override void RemovedFromInventory(PlayerObject _player)
	{
		_player.BaseDamage = _player.BaseDamage - 5;
		
		base.RemovedFromInventory(_player);
	}
}
