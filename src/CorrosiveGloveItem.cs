/*
 * While held, this glove gives the player CorrosiveEffect and keeps a CorrosiveGloveHandler
 * registered so that level-ups spread corrosion. Removing the glove undoes both.
 */
using UnityEngine;

public class CorrosiveGloveItem : InventoryItem
{
	private GameEventHandler corrosiveHandler;

	public CorrosiveGloveItem()
		: base(15, 45, TextManager.getTextManager().GetText("InvItemName_CorrosiveGlove"), "textures/Bang", InventoryItemType.Physical)
	{
		itemType |= InventoryItemType.Lockerable;
		description = TextManager.getTextManager().GetText("InvItemDescription_CorrosiveGlove");
		explanation = TextManager.getTextManager().GetText("InvItemExplanation_CorrosiveGlove");
		SetAllSpriteNumbers(19462);
		hueShift = 0.25f;
	}

	public override void AddedToInventory(PlayerObject _player)
	{
		// A new handler is made on each add and kept in the field, so RemovedFromInventory
		// unregisters that same instance.
		corrosiveHandler = new CorrosiveGloveHandler();
		EventManager.AddHandler(corrosiveHandler);
		_player.Effects.AddEffect(typeof(CorrosiveEffect));
		base.AddedToInventory(_player);
	}

	public override void RemovedFromInventory(PlayerObject _player)
	{
		_player.Effects.RemoveEffect(typeof(CorrosiveEffect));
		EventManager.RemoveHandler(corrosiveHandler);
		base.RemovedFromInventory(_player);
	}
}
