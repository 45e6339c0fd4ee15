/*
 * Builds the assassin boss's labyrinth level with enemy damage toughness 0.75 and partially
 * reveals every cell during Build. FinalisePickups queues the GoldAssassinBoss spawn at 9,9 before
 * the base finalising, and GoldAssassinHandler records this level as the boss grid.
 */
using UnityEngine;

public class GoldAssassinSubDungeon : DungeonBuilderBase
{
    public GoldAssassinSubDungeon()
    {
        enemyDamageToughness = 0.75f;
    }
    // LabyrinthGenerator
    public override void Build(GridManager _gridManager, bool _isRoot)
    {
        base.BuildLevel(_gridManager, new LabyrinthGenerator(true), new DungeonPainTileset(), _isRoot);

        for (int i = 0; i < myGrid.xBlocks; i++)
        {
            for (int j = 0; j < myGrid.yBlocks; j++)
            {
                EventManager.AddEvent(new PartiallyRevealEvent(myGrid, i, j));
            }
        }
    }

    protected override void FinalisePickups()
    {
        EventManager.AddEvent(new EnemySpawnEvent(typeof(GoldAssassinBoss), 10, myGrid, new GridPos(9, 9), null));

        base.FinalisePickups();
    }
}
