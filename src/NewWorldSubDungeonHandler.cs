/// <summary>
/// The new world's treasure is guarded by three world trolls; once all three are dead the whole
/// cave is revealed.
/// </summary>
public class NewWorldSubDungeonHandler : GameEventHandler
{
    public NewWorldSubDungeonHandler() : base(5)
    {
        typeList.Add(typeof(EnemyDeathEvent));
    }

    /// <summary>
    /// Runs on every enemy death but acts only when one of the three world troll types dies.
    /// </summary>
    public virtual void ProcessGameEvent(EnemyDeathEvent _event)
    {
        System.Type type = _event.enemy.GetType();
        if (type != typeof(WorldTroll01) && type != typeof(WorldTroll02) && type != typeof(WorldTroll03))
        {
            return;
        }
        // The scan covers only the dead troll's own level, so trolls on other grids never hold
        // back the reveal.
        GridLevel grid = _event.enemy.ParentLevel;
        for (int x = 0; x < grid.xBlocks; x++)
        {
            for (int y = 0; y < grid.yBlocks; y++)
            {
                EnemyBase enemy = grid.GetEnemy(x, y);
                // The dying troll is excluded so it is not counted as a survivor. Any other troll
                // ends the handler with nothing revealed: killing the second of three does
                // nothing, and only the last kill reveals the cave.
                if (enemy != null && enemy != _event.enemy && (enemy.GetType() == typeof(WorldTroll01) || enemy.GetType() == typeof(WorldTroll02) || enemy.GetType() == typeof(WorldTroll03)))
                {
                    return;
                }
            }
        }
        // Reveals every cell from (0,0) to (xBlocks-1, yBlocks-1).
        for (int x = 0; x < grid.xBlocks; x++)
        {
            for (int y = 0; y < grid.yBlocks; y++)
            {
                grid.RevealGrid(x, y);
            }
        }
    }
}
