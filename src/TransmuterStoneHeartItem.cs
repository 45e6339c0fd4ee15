/*
 * Inventory item that uses the rock heart sprite, has type None, is kept out of the codex and has
 * no inventory-change hooks.
 */
using UnityEngine;

public class TransmuterStoneHeartItem : InventoryItem
{
	public TransmuterStoneHeartItem() : base(0, -1, TextManager.getTextManager().GetText("InvItemName_StoneHeart"), "textures/Bang", InventoryItemType.None)
	{
		this.showCodex = false;
		this.description = TextManager.getTextManager().GetText("InvItemDescription_StoneHeart");
		this.explanation = TextManager.getTextManager().GetText("InvItemExplanation_StoneHeart");
		base.SetAllSpriteNumbers(19468);
	}
}
