/*
 * Temporary weapon item that can go in the locker. While it sits in the inventory, its
 * PierceWandHandler is registered and strips resist effects from fireball targets.
 */
using System.Collections.Generic;

public class PierceWandItem : InventoryItem
{
	private PierceWandHandler handler;

	public PierceWandItem()
		: base(13, 30, TextManager.getTextManager().GetText("InvItemName_PierceWand"), "textures/Bang", InventoryItemType.TEMPORARY | InventoryItemType.WEAPON)
	{
		// Adds the Lockerable flag on top of the temporary and weapon flags given to the base
		// constructor.
		itemType |= InventoryItemType.Lockerable;
		description = TextManager.getTextManager().GetText("InvItemDescription_PierceWand");
		explanation = TextManager.getTextManager().GetText("InvItemExplanation_PierceWand");
		SetAllSpriteNumbers(9227);
		hueShift = 0.25f;
	}

	public override void AddedToInventory(PlayerObject _player)
	{
		// A new handler is created on every add. The matching remove unregisters the handler from
		// the most recent add.
		handler = new PierceWandHandler(this);
		EventManager.AddHandler(handler);
		base.AddedToInventory(_player);
	}

	public override void RemovedFromInventory(PlayerObject _player)
	{
		EventManager.RemoveHandler(handler);
		base.RemovedFromInventory(_player);
	}

	private void ChangeFireballCost(int _change)
	{
		List<InventoryItem> allItems = GameManager.player.Inventory.GetAllItems();
		foreach (InventoryItem item in allItems)
		{
			if (item.GetType() == typeof(FireballGlyph))
			{
				((FireballGlyph)item).ManaCost += _change;
			}
		}
	}
}
