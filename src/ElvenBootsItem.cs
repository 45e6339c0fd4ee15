/*
 * An inventory item that grants 15 magic resist and 3 maximum mana while held, and reverses both
 * when removed.
 */
using UnityEngine;

public class ElvenBootsItem : InventoryItem
{
	public ElvenBootsItem()
		: base(35, 50, TextManager.getTextManager().GetText("InvItemName_ElvenBoots"), "textures/Bang", InventoryItemType.Locker | InventoryItemType.Lockable)
	{
		itemType |= InventoryItemType.Lockerable;
		description = TextManager.getTextManager().GetText("InvItemDescription_ElvenBoots");
		explanation = TextManager.getTextManager().GetText("InvItemExplanation_ElvenBoots");
		SetAllSpriteNumbers(9231);
	}

	public override void AddedToInventory(PlayerObject _player)
	{
		MagicResistEffect _effect = new MagicResistEffect(_player.Effects, 15f, _player.MaxResistance);
		_player.Effects.AddEffectInstance(typeof(MagicResistEffect), _effect);
		_player.ManaMax += 3;
		base.AddedToInventory(_player);
	}

	public override void RemovedFromInventory(PlayerObject _player)
	{
		// A matching effect instance is built to identify what RemovedFromInventory takes off.
		MagicResistEffect _effect = new MagicResistEffect(_player.Effects, 15f, _player.MaxResistance);
		_player.Effects.RemoveEffectInstance(typeof(MagicResistEffect), _effect);
		_player.ManaMax -= 3;
		// Mana is lowered to the new cap, so 10 of 10 becomes 7 of 7.
		if (_player.Mana > _player.ManaMax)
		{
			_player.Mana = _player.ManaMax;
		}
		base.RemovedFromInventory(_player);
	}
}
