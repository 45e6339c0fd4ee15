/*
 * A physical inventory item that BazaarQuest looks for. While the player holds it, their HealthMax
 * is raised by 5. Using it shows a speech bubble anchored at the player's tile, then the base use
 * runs.
 */
using UnityEngine;

public class BazaarScrollItem : InventoryItem
{
    public BazaarScrollItem() : base(15, -1, TextManager.getTextManager().GetText("InvItemName_BazaarScroll"), "textures/Bang", InventoryItemType.Physical)
    {
        description = TextManager.getTextManager().GetText("InvItemDescription_BazaarScroll");
        explanation = TextManager.getTextManager().GetText("InvItemExplanation_BazaarScroll");
        SetAllSpriteNumbers(25606);
        usable = true;
        useType = InventoryItemUseInfo.Player;
    }

    public override void UseItem()
    {
        // The anchor is the centre of the player's cell plus the current grid's world position.
        // For example, a player at cell (3, 4) on a grid placed at (10, 0) gives the point (13.5,
        // 4.5).
        Vector2 graphicPosition = new Vector2((GameManager.player.GridPosX + 0.5f) + GameManager.gridManager.CurrentGrid.transform.position.x, (GameManager.player.GridPosY + 0.5f) + GameManager.gridManager.CurrentGrid.transform.position.y);

        SpeechBubblePanel.CreateNew(TextManager.getTextManager().GetText("InvItemDescription_BazaarScrollRead"), graphic, ImageAlign.left, graphicPosition, SpeechBubbleAlign.none, SpeechBubbleType.game_event);

        base.UseItem();
    }

    public override void AddedToInventory(PlayerObject _player)
    {
        base.AddedToInventory(_player);
        // Adding and removing change HealthMax by the same 5, so a pickup followed by a loss
        // cancels out. Health itself is not touched here.
        _player.HealthMax = _player.HealthMax + 5;
    }

    public override void RemovedFromInventory(PlayerObject _player)
    {
        base.RemovedFromInventory(_player);
        _player.HealthMax = _player.HealthMax - 5;
    }
}
