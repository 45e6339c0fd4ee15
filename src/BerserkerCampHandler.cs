/*
 * On every LevelUpEvent, brings enemies in the berserker camp grid in line with the player's new
 * level. Each BerserkerEnemy below that level is quietly removed and respawned at the player's
 * level in the same cell. Each lower-level FrozenZombie is replaced by a wall. Animations are
 * queued only when that grid is the one currently shown.
 */
using UnityEngine;

public class BerserkerCampHandler : GameEventHandler
{
    /// <summary>
    /// This is the grid captured at construction, and the handler scans only this grid, wherever
    /// the player is.
    /// </summary>
    GridLevel mainGrid;
    public BerserkerCampHandler(GridLevel _mainGrid) : base(10)
    {
        mainGrid = _mainGrid;
        typeList.Add(typeof(LevelUpEvent));
    }

    public virtual void ProcessGameEvent(LevelUpEvent _event)
    {
        for (int x = 0; x < mainGrid.xBlocks; x++)
        {
            for (int y = 0; y < mainGrid.yBlocks; y++)
            {
                EnemyBase theEnemy = mainGrid.GetEnemy(x, y);
                if (theEnemy != null)
                {
                    // The comparison is strict. At player level 5, a level 3 berserker is
                    // respawned at level 5, but a level 5 one is left alone.
                    if (theEnemy.Level < GameManager.player.Level)
                    {
                        if (theEnemy.GetType() == typeof(BerserkerEnemy))
                        {
                            EventManager.AddEvent(new EnemyQuietRemoveEvent(theEnemy));
                            EventManager.AddEvent(new EnemySpawnEvent(typeof(BerserkerEnemy), GameManager.player.Level, mainGrid, new GridPos(theEnemy.GridPosX, theEnemy.GridPosY), null));
                            // The animation is gated on mainGrid being the current grid. The
                            // remove and respawn events above are queued either way.
                            if (mainGrid == GameManager.gridManager.CurrentGrid)
                            {
                                EventManager.AddEvent(new AnimMightLoadEvent(new GridPos(theEnemy.GridPosX, theEnemy.GridPosY), 0.01f));
                            }
                        }

                        if (theEnemy.GetType() == typeof(FrozenZombie))
                        {
                            EventManager.AddEvent(new EnemyQuietRemoveEvent(theEnemy));
                            EventManager.AddEvent(new WallAddEvent(mainGrid, new GridPos(theEnemy.GridPosX, theEnemy.GridPosY)));

                            if (mainGrid == GameManager.gridManager.CurrentGrid)
                            {
                                EventManager.AddEvent(new AnimFreezeEvent(new GridPos(theEnemy.GridPosX, theEnemy.GridPosY), 0.01f));
                            }
                        }
                    }
                }
            }
        }
    }
}
