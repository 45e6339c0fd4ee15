/*
 * One-use item. On use it queues a piety gain of 15 for the player and its own removal from the
 * owner's inventory, then runs the base use step.
 */
using UnityEngine;

public class CrackedStoneSigilItem : InventoryItem
{
	public CrackedStoneSigilItem()
		: base(10, 40, TextManager.getTextManager().GetText("InvItemName_CrackedStoneSigil"), "textures/Bang", InventoryItemType.Usable | InventoryItemType.Lockerable)
	{
		// Lockerable is already in the flags passed to the base constructor, so this OR changes
		// nothing.
		itemType |= InventoryItemType.Lockerable;
		description = TextManager.getTextManager().GetText("InvItemDescription_CrackedStoneSigil");
		explanation = TextManager.getTextManager().GetText("InvItemExplanation_CrackedStoneSigil");
		SetAllSpriteNumbers(19457);
		hueShift = 0.5f;
		usable = true;
		useType = InventoryItemUseInfo.Player;
	}

	public override void UseItem()
	{
		EventManager.AddEvent(new PlayerPietyEvent(GameManager.player, 15));
		EventManager.AddEvent(new InventoryRemoveItemEvent(owner, this));
		base.UseItem();
	}

	public override void AddedToInventory(PlayerObject _player)
	{
		base.AddedToInventory(_player);
	}

	public override void RemovedFromInventory(PlayerObject _player)
	{
		base.RemovedFromInventory(_player);
	}
}
