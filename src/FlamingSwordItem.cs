/*
 * A lockerable physical and magical sword, hidden from the codex, that gives its holder
 * MagicDamageEffect while it is in the inventory.
 */
using UnityEngine;

public class FlamingSwordItem : InventoryItem
{
	//constructor
    public FlamingSwordItem()
		: base(27, 25, TextManager.getTextManager().GetText("InvItemName_FlameSword"), "textures/Bang", InventoryItemType.Physical | InventoryItemType.Magical)
	{
		this.showCodex = false;
		this.itemType |= InventoryItemType.Lockerable;
		description = TextManager.getTextManager().GetText("InvItemDescription_FlameSword");
		explanation = TextManager.getTextManager().GetText("InvItemExplanation_FlameSword");
		hueShift = 0.25f;
		SetAllSpriteNumbers(19460);
		AddedEffects.AddEffect(typeof(MagicDamageEffect));
		
	}

	//has been added to the inventory
	public override void AddedToInventory(PlayerObject _player)
	{
		// Besides listing MagicDamageEffect in the item's own AddedEffects, this adds it straight
		// to the player's effects. RemovedFromInventory removes it by type.
		_player.Effects.AddEffect(typeof(MagicDamageEffect));
		
		base.AddedToInventory(_player);
	}

	//has been removed from the inventory
	public override void RemovedFromInventory(PlayerObject _player)
	{
		_player.Effects.RemoveEffect(typeof(MagicDamageEffect));
		
		base.RemovedFromInventory(_player);
	}
}
