/*
 * Usable special item aimed through a map cursor; using it swaps the active click handler for one
 * that takes the next click together with this item.
 */
using UnityEngine;

public class WhistleItem : InventoryItem
{
	public WhistleItem() : base(5, 10, TextManager.getTextManager().GetText("InvItemName_Whistle"), "textures/Bang", InventoryItemType.Special)
	{
		description = TextManager.getTextManager().GetText("InvItemDescription_Whistle");
		explanation = TextManager.getTextManager().GetText("InvItemExplanation_Whistle");
		
		SetAllSpriteNumbers(9227);
		
		usable = true;
		useType = (InventoryItemUseInfo.Map | InventoryItemUseInfo.MapCursor);
	}

	public override void AddedToInventory(PlayerObject _player)
	{
		base.AddedToInventory(_player);
	}

	public override void RemovedFromInventory(PlayerObject _player)
	{
		base.RemovedFromInventory(_player);
	}

	public override void UseItem()
	{
		// The current click handler is fetched before it is removed, so that it can be passed into
		// the replacement handler.
		GameEventHandler clickHandler = EventManager.GetHandlerByType(typeof(ClickHandler));
		
		EventManager.RemoveHandler(clickHandler);
		EventManager.AddHandler(new SlayWandClickHandler(clickHandler, this));
		base.UseItem();
	}
}
