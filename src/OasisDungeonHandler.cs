/// <summary>
/// Oasis: each step taken beside water restores one point of mana.
/// </summary>
public class OasisDungeonHandler : GameEventHandler
{
    public OasisDungeonHandler() : base(5)
    {
        typeList.Add(typeof(MoveEvent));
    }

    public virtual void ProcessGameEvent(MoveEvent _event)
    {
        GridLevel grid = GameManager.gridManager.CurrentGrid;
        // Nothing happens off the root oasis grid, for example in a sub-dungeon, or when mana is
        // already full.
        if (grid != GameManager.gridManager.RootDungeon.MyGrid || GameManager.player.Mana >= GameManager.player.ManaMax)
        {
            return;
        }
        // Checks the 3x3 square around the event's position, including that cell itself.
        for (int x = _event.xGridPos - 1; x <= _event.xGridPos + 1; x++)
        {
            for (int y = _event.yGridPos - 1; y <= _event.yGridPos + 1; y++)
            {
                // Water is flyable but not passable.
                if (grid.InBounds(x, y) && (grid.GetGridFlags(new GridPos(x, y)) & (GridFlags.Flyable | GridFlags.Passable)) == GridFlags.Flyable)
                {
                    // Returning at the first water cell caps the gain at one mana per move, even
                    // with several water cells nearby.
                    EventManager.AddEvent(new PlayerManaEvent(GameManager.player, 1));
                    return;
                }
            }
        }
    }
}
