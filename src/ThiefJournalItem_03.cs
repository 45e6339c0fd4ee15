/*
 * Third journal item, identical to the second except that it reads the JournalRead_03 text. Its
 * speech bubble uses the item's graphic as the icon and sits over the player's cell centre, and
 * then the base UseItem runs. The add and remove overrides only call the base.
 */
using UnityEngine;

public class ThiefJournalItem_03 : InventoryItem
{
	public ThiefJournalItem_03() : base(1, 1, TextManager.getTextManager().GetText("InvItemName_Journal_01"), "textures/Bang", InventoryItemType.Physical)
	{
		this.showCodex = false;
		this.description = TextManager.getTextManager().GetText("InvItemDescription_Journal_01");
		this.explanation = TextManager.getTextManager().GetText("InvItemExplanation_ContractScroll_01");
		this.SetAllSpriteNumbers(19459);
		this.usable = true;
	}

	public override void UseItem()
	{
		// The cell is offset by 0.5 on both axes and shifted by the current grid's transform. A
		// cell at (7, 1) on a grid at (-4, 2) gives (3.5, 3.5).
		Vector2 ownerPosition = new Vector2(GameManager.player.GridPosX + 0.5f + GameManager.gridManager.CurrentGrid.transform.position.x, GameManager.player.GridPosY + 0.5f + GameManager.gridManager.CurrentGrid.transform.position.y);
		SpeechBubblePanel.CreateNew(TextManager.getTextManager().GetText("InvItemDescription_JournalRead_03"), this.graphic, ImageAlign.left, ownerPosition, SpeechBubbleAlign.none, SpeechBubbleType.speech);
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
