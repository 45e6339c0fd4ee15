/*
 * A stackable, lockerable armour item whose randomPercentage of 15 is written into its texts and
 * read by the DragonSoulHandler it registers while in the inventory.
 */
using UnityEngine;

public class DragonSoulItem : InventoryItem {
	protected DragonSoulHandler handler;
	public int randomPercentage;
	
	public DragonSoulItem() : base(23,
									50,
									TextManager.getTextManager().GetText("InvItemName_DragonSoul"),
									"textures/Bang",
									InventoryItemType.Armour) {
		
		// Set before the Format calls below, which embed it in the description and explanation.
		randomPercentage = 15;	
		itemType |= InventoryItemType.Lockerable;
		itemType |= InventoryItemType.Stackable;
		description = string.Format(TextManager.getTextManager().GetText("InvItemDescription_DragonSoul"), randomPercentage);
		explanation = string.Format(TextManager.getTextManager().GetText("InvItemExplanation_DragonSoul"), randomPercentage);
		hueShift = 0.75f;

		SetAllSpriteNumbers(9219);
	}

	public override void AddedToInventory(PlayerObject _player) {
		// Adding also raises a DesertDragonLockCurseEvent. Each add replaces the stored handler,
		// and removal unregisters only the latest one.
		handler = new DragonSoulHandler(this);
		EventManager.AddHandler(handler);
		EventManager.AddEvent(new DesertDragonLockCurseEvent());
		base.AddedToInventory(_player);
	}

	public override void RemovedFromInventory(PlayerObject _player) {
		EventManager.RemoveHandler(handler);
		base.RemovedFromInventory(_player);
	}
}
