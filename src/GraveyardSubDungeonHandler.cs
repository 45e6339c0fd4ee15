/*
 * Handles a gravestone-read event at priority 5: the first one spawns three zombies at the
 * player's level on random clear cells of the current grid, each with a blink animation; later
 * reads do nothing because raised stays set.
 */
using UnityEngine;
using System;

/// <summary>
/// Reading the first gravestone wakes the dead: three zombies rise in the graveyard, once.
/// </summary>
public class GraveyardSubDungeonHandler : GameEventHandler
{
    private bool raised;

	public GraveyardSubDungeonHandler()
        : base(5)
	{
        typeList.Add(typeof(GraveStoneReadEvent01));
    }

    public virtual void ProcessGameEvent(GraveStoneReadEvent01 _event)
    {
        if (!raised)
        {
            raised = true;
            GridLevel grid = GameManager.gridManager.CurrentGrid;
            for (int i = 0; i < 3; i++)
            {
                GridPos pos = grid.GetRandomClearGridPos();
                EventManager.AddEventAtEndOfQueue(new EnemySpawnEvent(typeof(Zombie), GameManager.player.Level, grid, pos, null));
                EventManager.AddEvent(new AnimBlinkEvent(pos, 0.001f));
            }
        }
    }
}
