/*
 * Adding this item to an inventory gives the player CorrosiveEffect, and removing it takes that
 * effect away again; no event handler is involved.
 */
using UnityEngine;

public class CorrosiveStickItem : InventoryItem
{
	public CorrosiveStickItem()
		: base(1, 30, TextManager.getTextManager().GetText("InvItemName_CorrosiveStick"), "textures/Bang", InventoryItemType.Physical)
	{
		description = TextManager.getTextManager().GetText("InvItemDescription_CorrosiveStick");
		explanation = TextManager.getTextManager().GetText("InvItemExplanation_CorrosiveStick");
		SetAllSpriteNumbers(14351);
	}

	public override void AddedToInventory(PlayerObject _player)
	{
		_player.Effects.AddEffect(typeof(CorrosiveEffect));
		base.AddedToInventory(_player);
	}

	public override void RemovedFromInventory(PlayerObject _player)
	{
		// Mirrors the AddEffect call in AddedToInventory.
		_player.Effects.RemoveEffect(typeof(CorrosiveEffect));
		base.RemovedFromInventory(_player);
	}
}
