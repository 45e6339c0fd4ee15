/*
 * Usable physical journal item, hidden from the codex, that shows sprite 19459. Its explanation
 * comes from the ContractScroll text key. UseItem loads the thief portrait and opens a
 * left-aligned speech bubble with the JournalRead_01 text over the player's cell, then defers to
 * the base UseItem. The inventory add and remove overrides only call the base.
 */
using UnityEngine;

public class ThiefJournalItem_01 : InventoryItem
{
	public ThiefJournalItem_01() : base(1, 1, TextManager.getTextManager().GetText("InvItemName_Journal_01"), "textures/Bang", InventoryItemType.Physical)
	{
		this.showCodex = false;
		this.description = TextManager.getTextManager().GetText("InvItemDescription_Journal_01");
		this.explanation = TextManager.getTextManager().GetText("InvItemExplanation_ContractScroll_01");
		this.SetAllSpriteNumbers(19459);
		this.usable = true;
	}

	public override void UseItem()
	{
		string path = "textures/Portraits/Human/Thief";
		// The portrait is cut from the 128 by 128 region at the origin of the thief texture.
		SpriteBase speechIcon = SpriteLoader.GetSpriteLoader().CreateSprite(path, new Vector4(0f, 0f, 128f, 128f), 2f, 2f);
		// Adding 0.5 centres the bubble in the player's cell, and adding the grid transform's
		// position turns grid coordinates into world space. A player at (3, 4) on a grid placed at
		// (10, 0) gives (13.5, 4.5).
		Vector2 ownerPosition = new Vector2(GameManager.player.GridPosX + 0.5f + GameManager.gridManager.CurrentGrid.transform.position.x, GameManager.player.GridPosY + 0.5f + GameManager.gridManager.CurrentGrid.transform.position.y);
		SpeechBubblePanel.CreateNew(TextManager.getTextManager().GetText("InvItemDescription_JournalRead_01"), speechIcon, ImageAlign.left, ownerPosition, SpeechBubbleAlign.none, SpeechBubbleType.speech);
		// The base call comes after the bubble is created.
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
