/*
 * Inventory item, hidden from the codex and hue shifted, that adds 20 to the player's bonus damage
 * percentage while held.
 */
using UnityEngine;

public class TaurogBootsItem : InventoryItem
{
	public TaurogBootsItem() : base(0, 60, TextManager.getTextManager().GetText("InvItemName_TaurogBoots"), "textures/Bang", InventoryItemType.Mounts)
	{
		showCodex = false;
		
		description = TextManager.getTextManager().GetText("InvItemDescription_TaurogBoots");
		explanation = TextManager.getTextManager().GetText("InvItemExplanation_TaurogBoots");
		
		hueShift = 0.76f;
		
		SetAllSpriteNumbers(9231);
	}
	
	
	public override void AddedToInventory(PlayerObject _player)
	{
		// The 20 is added here and subtracted on removal, so an add followed by a remove leaves
		// the value unchanged, for example 0 to 20 and back to 0.
		_player.BonusDamagePercentage = _player.BonusDamagePercentage + 20;
		
		base.AddedToInventory(_player);
	}
	
	
	public override void RemovedFromInventory(PlayerObject _player)
	{
		_player.BonusDamagePercentage = _player.BonusDamagePercentage - 20;
		
		base.RemovedFromInventory(_player);
	}
}
