/*
 * Stackable readable item. Using it opens a game-event speech bubble with the scroll's read text
 * and graphic beside the player, then runs the base use.
 */
using UnityEngine;

public class RecipeScrollItem : InventoryItem {
	public RecipeScrollItem() : base(1, 1, TextManager.getTextManager().GetText("InvItemName_RecipeScroll"), "textures/Bang", InventoryItemType.Physical) {
		itemType |= InventoryItemType.Stackable;
		description = TextManager.getTextManager().GetText("InvItemDescription_RecipeScroll");
		explanation = TextManager.getTextManager().GetText("InvItemExplanation_RecipeScroll");
		SetAllSpriteNumbers(19459);
		usable = true;
		useType = InventoryItemUseInfo.Player;
	}

	public override void UseItem() {
		// Centres the bubble on the player's cell in world space: cell index plus half a cell plus
		// the grid origin. For example, cell 4 with the grid at 2 gives 6.5.
		Vector2 speechLocation = new Vector2(GameManager.player.GridPosX + .5f + GameManager.gridManager.CurrentGrid.transform.position.x, GameManager.player.GridPosY + .5f + GameManager.gridManager.CurrentGrid.transform.position.y);
		SpeechBubblePanel.CreateNew(TextManager.getTextManager().GetText("InvItemDescription_RecipeScrollRead"), graphic, ImageAlign.left, speechLocation, SpeechBubbleAlign.none, SpeechBubbleType.game_event);
		
		base.UseItem();
	}

	/// <summary>
	/// Both inventory hooks only pass through to the base class and add no effects.
	/// </summary>
	public override void AddedToInventory(PlayerObject _player) {
		base.AddedToInventory(_player);
	}

	public override void RemovedFromInventory(PlayerObject _player) {
		base.RemovedFromInventory(_player);
	}
}
