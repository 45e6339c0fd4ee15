/*
 * On each level-up while the player is below level 10, spawns two SilverWarlordGoat enemies on the
 * main grid at the player's level, first queuing a wall removal if the chosen cell is a wall, and
 * queues a cast animation there when the main grid is the one currently shown.
 */
using System;

public class GoldWarlordHandler : GameEventHandler
{
    private GridLevel mainGrid;
    public GoldWarlordHandler(GridLevel _mainGrid)
        : base(10)
    {
        mainGrid = _mainGrid;
        typeList.Add(typeof(LevelUpEvent));
    }

    public virtual void ProcessGameEvent(LevelUpEvent _event)
    {
        if (_event.player.Level < 10)
        {
            for (int i = 0; i < 2; i++)
            {
                int x = -1;
                int y = -1;

                // Starting from -1,-1, redraws random cells until it hits an in-bounds wall; after
                // 100 tries it keeps drawing only while the cell is clear, so it settles on the
                // first non-clear cell.
                for (int j = 0; (!mainGrid.IsWall(x, y) || (!mainGrid.InBounds(x, y))) && (j < 100 || mainGrid.IsClear(x, y)); j++)
                {
                    x = UnityEngine.Random.Range(0, mainGrid.xBlocks);
                    y = UnityEngine.Random.Range(0, mainGrid.yBlocks);
                }

                if (mainGrid.IsWall(x, y))
                {
                    EventManager.AddEvent(new WallRemoveEvent(mainGrid, new GridPos(x, y)));
                }
                EventManager.AddEvent(new EnemySpawnEvent(typeof(SilverWarlordGoat), _event.player.Level, mainGrid, new GridPos(x, y)));
                if (GameManager.gridManager.CurrentGrid == mainGrid)
                {
                    EventManager.AddEvent(new AnimCastFailEvent(new GridPos(x, y), 0));
                }
            }
        }
    }

}
