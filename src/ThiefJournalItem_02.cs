/*
 * Second journal item, matching the first in name, description, sprite and flags. UseItem shows
 * the JournalRead_02 text in a speech bubble over the player's cell, using the item's own graphic
 * as the icon instead of loading a portrait, then calls the base UseItem. The inventory overrides
 * only forward to the base.
 */
using UnityEngine;

public class ThiefJournalItem_02 : InventoryItem
{
	public ThiefJournalItem_02() : base(1, 1, TextManager.getTextManager().GetText("InvItemName_Journal_01"), "textures/Bang", InventoryItemType.Physical)
	{
		this.showCodex = false;
		this.description = TextManager.getTextManager().GetText("InvItemDescription_Journal_01");
		this.explanation = TextManager.getTextManager().GetText("InvItemExplanation_ContractScroll_01");
		this.SetAllSpriteNumbers(19459);
		this.usable = true;
	}

	public override void UseItem()
	{
		// Centre of the player's cell in world space. For a cell at (2, 5) with the grid at (0,
		// 0), this is (2.5, 5.5).
		Vector2 ownerPosition = new Vector2(GameManager.player.GridPosX + 0.5f + GameManager.gridManager.CurrentGrid.transform.position.x, GameManager.player.GridPosY + 0.5f + GameManager.gridManager.CurrentGrid.transform.position.y);
		// this.graphic, the item's own picture, serves as the speech icon.
		SpeechBubblePanel.CreateNew(TextManager.getTextManager().GetText("InvItemDescription_JournalRead_02"), this.graphic, ImageAlign.left, ownerPosition, SpeechBubbleAlign.none, SpeechBubbleType.speech);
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
