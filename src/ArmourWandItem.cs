/*
 * A usable inventory item kept out of the codex. Using it replaces the active ClickHandler with a
 * SlayWandClickHandler, then finishes through the base UseItem.
 */
using UnityEngine;

public class ArmourWandItem : InventoryItem {
	public ArmourWandItem() : base(5, 10,
		TextManager.getTextManager().GetText("InvItemName_ArmourWand"),
		"textures/Bang",
		InventoryItemType.Physical | InventoryItemType.Lockerable){
		showCodex = false;
		// OR-ing Lockerable in again never clears a flag, so any flags already in itemType stay
		// set.
		itemType |= InventoryItemType.Lockerable;
		//description of how the effect works when applied
		description = TextManager.getTextManager().GetText("InvItemDescription_ArmourWand");
		//hint towards the effect of the item, in general
		explanation = TextManager.getTextManager().GetText("InvItemExplanation_ArmourWand");
		SetAllSpriteNumbers(9227);
		hueShift = 0.5f;
		usable = true;
		useType = InventoryItemUseInfo.StartPhase | InventoryItemUseInfo.AtTile | InventoryItemUseInfo.RequiresClick;
	}

	/// <summary>
	/// Adding and removing the item only defer to the base behaviour.
	/// </summary>
	public override void AddedToInventory (PlayerObject _player){
		base.AddedToInventory (_player);
	}

	public override void RemovedFromInventory (PlayerObject _player){
		base.RemovedFromInventory(_player);
	}
	
	public override void UseItem(){
		// The current ClickHandler is fetched before removal so the new handler can be given a
		// reference to it.
		GameEventHandler handler = EventManager.GetHandlerByType(typeof(ClickHandler));
		EventManager.RemoveHandler(handler);
		// Removing before adding means only the wrapping handler is registered, not both.
		EventManager.AddHandler(new SlayWandClickHandler(handler, this));

		base.UseItem();
	}
}
