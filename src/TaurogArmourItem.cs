/*
 * Inventory item that gives physical resistance: the item carries its own resistance effect, and
 * joining or leaving a player's inventory adds or removes a matching effect on that player before
 * the base handling runs.
 */
using UnityEngine;

public class TaurogArmourItem : InventoryItem
{
	public TaurogArmourItem() : base(0, 60, TextManager.getTextManager().GetText("InvItemName_TaurogArmour"), "textures/Bang", InventoryItemType.Mounts)
	{
		description = TextManager.getTextManager().GetText("InvItemDescription_TaurogArmour");
		explanation = TextManager.getTextManager().GetText("InvItemExplanation_TaurogArmour");
		
		SetAllSpriteNumbers(25608);
		
		AddedEffects.AddEffectInstance(typeof(PhysicalResistEffect), new PhysicalResistEffect(AddedEffects, 15, 75));
	}
	
	
	public override void AddedToInventory(PlayerObject _player)
	{
		PhysicalResistEffect resistEffect = new PhysicalResistEffect(_player.Effects, 15, GameManager.player.MaxResistance);
		_player.Effects.AddEffectInstance(typeof(PhysicalResistEffect), resistEffect);
		
		base.AddedToInventory(_player);
	}
	
	
	public override void RemovedFromInventory(PlayerObject _player)
	{
		PhysicalResistEffect resistEffect = new PhysicalResistEffect(_player.Effects, 15, GameManager.player.MaxResistance);
		// Removal builds a new effect with the same arguments used when it was added, with the cap
		// again read from GameManager.player.
		_player.Effects.RemoveEffectInstance(typeof(PhysicalResistEffect), resistEffect);
		
		base.RemovedFromInventory(_player);
	}
}
