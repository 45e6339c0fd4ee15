/// <summary>
/// A single-use store item that removes walls from the four cells orthogonally next to the player.
/// UseItem first queues the item's removal from its owner's inventory, then queues a
/// WallRemoveEvent for each neighbour on the current grid that is in bounds and a wall, and finally
/// calls the base use.
/// </summary>
public class WallCrunchItem : InventoryItem
{
    public WallCrunchItem()
        : base(1, 25, TextManager.getTextManager().GetText("InvItemName_WallCrunch"), "textures/Bang", InventoryItemType.Dynamic | InventoryItemType.Usable | InventoryItemType.StoreBought)
    {
        description = TextManager.getTextManager().GetText("InvItemDescription_WallCrunch");
        explanation = TextManager.getTextManager().GetText("InvItemExplanation_WallCrunch");

        hueShift = 0.866f;
        SetAllSpriteNumbers(9222);

        usable = true;
        useType = InventoryItemUseInfo.Player;
    }

    public override void UseItem()
    {
        // Queued before any wall check, so the item is used up even when no wall is adjacent.
        EventManager.AddEvent(new InventoryRemoveItemEvent(owner, this));

        GridLevel grid = GameManager.gridManager.CurrentGrid;
        PlayerObject player = GameManager.player;

        // InBounds is checked first, so IsWall is never called for a cell off the grid. A player
        // at (0, 4) skips the cell at (-1, 4).
        if (grid.InBounds(player.GridPosX - 1, player.GridPosY) && grid.IsWall(player.GridPosX - 1, player.GridPosY))
        {
            EventManager.AddEvent(new WallRemoveEvent(grid, new GridPos(player.GridPosX - 1, player.GridPosY)));
        }
        if (grid.InBounds(player.GridPosX + 1, player.GridPosY) && grid.IsWall(player.GridPosX + 1, player.GridPosY))
        {
            EventManager.AddEvent(new WallRemoveEvent(grid, new GridPos(player.GridPosX + 1, player.GridPosY)));
        }
        // Diagonal cells are never checked, so at most four walls are removed.
        if (grid.InBounds(player.GridPosX, player.GridPosY - 1) && grid.IsWall(player.GridPosX, player.GridPosY - 1))
        {
            EventManager.AddEvent(new WallRemoveEvent(grid, new GridPos(player.GridPosX, player.GridPosY - 1)));
        }
        if (grid.InBounds(player.GridPosX, player.GridPosY + 1) && grid.IsWall(player.GridPosX, player.GridPosY + 1))
        {
            EventManager.AddEvent(new WallRemoveEvent(grid, new GridPos(player.GridPosX, player.GridPosY + 1)));
        }

        // Runs after all the removal events are queued.
        base.UseItem();
    }

}
