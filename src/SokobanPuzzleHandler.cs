/// <summary>
/// Sokoban rule: the cowardly guardian cannot be beaten in a fight, but once the trolls are pushed
/// round it so that it has no free cell left to retreat to, it is crushed and the puzzle is won.
/// </summary>
public class SokobanPuzzleHandler : GameEventHandler
{
    private System.Type dungeonType;
    private bool solved;

    public SokobanPuzzleHandler(System.Type _dungeonType) : base(5)
    {
        dungeonType = _dungeonType;
        // Queued at the end of the queue after every retreat, blink and move, so the trolls have
        // already moved when it arrives.
        typeList.Add(typeof(PollSelectionReachEvent));
    }

    public virtual void ProcessGameEvent(PollSelectionReachEvent _event)
    {
        if (solved || GameManager.gridManager.RootDungeon.GetType() != dungeonType)
        {
            return;
        }
        GridLevel grid = GameManager.gridManager.CurrentGrid;
        for (int x = 0; x < grid.xBlocks; x++)
        {
            for (int y = 0; y < grid.yBlocks; y++)
            {
                EnemyBase boss = grid.GetEnemy(x, y);
                if (boss != null && boss.GetType() == typeof(SokobanPuzzleBoss) && boss.Health > 0)
                {
                    // Trapped when none of the four neighbours is free to retreat into.
                    if (!grid.CanRetreat(x + 1, y) && !grid.CanRetreat(x - 1, y) && !grid.CanRetreat(x, y + 1) && !grid.CanRetreat(x, y - 1))
                    {
                        solved = true;
                        boss.TakeDamage(boss.Health);
                    }
                }
            }
        }
    }
}
