/*
 * Runs the Thrawn encounter. The first gravestone read spawns SirThrawn at the stone, removes the
 * floor at (3,6) and partially conceals the grid outside the 3 by 3 block around the stone. The
 * floor at (3,6) is added back when SirThrawn dies or is petrified.
 */
using UnityEngine;
using System;

public class ThrawnSubDungeonHandler : GameEventHandler
{
    private bool summonPravesh;
    private bool summonThrawn;

	public ThrawnSubDungeonHandler()
        : base(5)
	{
        typeList.Add(typeof(GraveStoneReadEvent02));
        typeList.Add(typeof(EnemyDeathEvent));
        typeList.Add(typeof(EnemyPetrifyEvent));
    }

    public virtual void ProcessGameEvent(GraveStoneReadEvent02 _event)
    {
        // summonThrawn is set on the first read, so later reads spawn nothing.
        if (!summonThrawn)
        {
            // The spawn goes to the end of the queue, while the blink and floor events go through
            // AddEvent.
            EventManager.AddEventAtEndOfQueue(new EnemySpawnEvent(typeof(SirThrawn),
            GameManager.player.Level, GameManager.gridManager.CurrentGrid,
            new GridPos(_event.item.gridX, _event.item.gridY), null));
            EventManager.AddEvent(new AnimBlinkEvent(new GridPos(_event.item.gridX, _event.item.gridY), 0.001f));
            EventManager.AddEvent(new FloorRemoveEvent(new GridPos(3,6)));
            summonThrawn = true;

            for (int x = 0; x < GameManager.gridManager.CurrentGrid.xBlocks; x++)
            {
                for (int y = 0; y < GameManager.gridManager.CurrentGrid.yBlocks; y++)
                {
                    // Chebyshev distance check. With the stone at (3,1), the nine cells with x 2
                    // to 4 and y 0 to 2 are left as they are, and the other 40 of the 49 are
                    // partially concealed.
                    if (Math.Abs(x - _event.item.gridX) > 1 || Math.Abs(y - _event.item.gridY) > 1)
                    {
                        GameManager.gridManager.CurrentGrid.PartiallyConcealGrid(x, y);
                    }
                }
            }
        }
    }

    public virtual void ProcessGameEvent(EnemyDeathEvent _event)
    {
        // Compares exact types, so an enemy of a subclass of SirThrawn would not restore the
        // floor.
        if (_event.enemy.GetType() == typeof(SirThrawn))
        {
            EventManager.AddEvent(new FloorAddEvent(new GridPos(3,6)));
        }
    }

    public virtual void ProcessGameEvent(EnemyPetrifyEvent _event)
    {
        if (_event.enemy.GetType() == typeof(SirThrawn))
        {
            EventManager.AddEvent(new FloorAddEvent(new GridPos(3,6)));
        }
    }
}
