/*
 * Physical inventory item that registers a RockHeartHandler with the EventManager when added to an
 * inventory and asks for one to be removed when taken out.
 */
using UnityEngine;

public class TransmuterRockHeartItem : InventoryItem
{
	public TransmuterRockHeartItem() : base(14, 60, TextManager.getTextManager().GetText("InvItemName_RockHeart"), "textures/Bang", InventoryItemType.Physical)
	{
		this.showCodex = false;
		this.description = TextManager.getTextManager().GetText("InvItemDescription_RockHeart");
		this.explanation = TextManager.getTextManager().GetText("InvItemExplanation_RockHeart");
		base.SetAllSpriteNumbers(19468);
	}

	public override void AddedToInventory(PlayerObject _player)
	{
		EventManager.AddHandler(new RockHeartHandler());
		base.AddedToInventory(_player);
	}

	public override void RemovedFromInventory(PlayerObject _player)
	{
		// A new instance is passed here. Which registered handler gets removed depends on how
		// EventManager.RemoveHandler matches handlers.
		EventManager.RemoveHandler(new RockHeartHandler());
		base.RemovedFromInventory(_player);
	}
}
