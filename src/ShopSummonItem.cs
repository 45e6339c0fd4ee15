/*
 * An inventory item that draws one entry from the dungeon's ShopItemChooser and queues it to
 * appear at the owner's cell, or shows a failure speech bubble when the chooser is empty. On
 * success, three events are queued in order: remove this item from the owner's inventory, spawn
 * the chosen item as a ShopSpawnEvent at the owner's cell, then a MoveEvent to that same cell.
 * base.UseItem runs on both paths.
 */
using UnityEngine;

public class ShopSummonItem : InventoryItem
{
	public ShopSummonItem() : base(10, 20, TextManager.getTextManager().GetText("InvItemName_ShopSummon"), "textures/Bang", InventoryItemType.conjuring)
	{
		this.description = TextManager.getTextManager().GetText("InvItemDescription_ShopSummon");
		this.explanation = TextManager.getTextManager().GetText("InvItemExplanation_ShopSummon");
		this.SetAllSpriteNumbers(25606);
		this.usable = true;
		this.useType = InventoryItemUseInfo.Player;
	}

	public override void UseItem()
	{
		// Count guards MakeChoice; with zero entries, no remove event is queued and only the
		// bubble is shown.
		if (GameManager.dungeon.ShopItemChooser.Count > 0)
		{
			EventManager.AddEvent(new InventoryRemoveItemEvent(this.owner, this));
			InventoryItem item = (InventoryItem)GameManager.dungeon.ShopItemChooser.MakeChoice();
			EventManager.AddEvent(new ShopSpawnEvent(GameManager.gridManager.CurrentGrid, new GridPos(this.owner.GridPosX, this.owner.GridPosY), item));
			EventManager.AddEvent(new MoveEvent(this.owner.GridPosX, this.owner.GridPosY));
		}
		else
		{
			// The bubble is anchored at the centre of the player's cell (+0.5 on each axis),
			// shifted by the grid's world position.
			Vector2 pos = new Vector2(GameManager.player.GridPosX + 0.5f + GameManager.gridManager.CurrentGrid.transform.position.x, GameManager.player.GridPosY + 0.5f + GameManager.gridManager.CurrentGrid.transform.position.y);
			SpeechBubblePanel.CreateNew(TextManager.getTextManager().GetText("InvItemDescription_ShopSummonFail"), this.graphic, ImageAlign.left, pos, SpeechBubbleAlign.none, SpeechBubbleType.game_event);
		}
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
