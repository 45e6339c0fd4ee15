/*
 * Responds to enemy blink events. When the blinking enemy is a DruidBoss, up to ten plants spawn
 * on random clear cells of the current grid. Each cell is flagged occupied before its plant spawn
 * event and poison animation event are queued.
 */
using System;
using UnityEngine;
using System.Collections.Generic;

public class DruidDungeonHandler : GameEventHandler
{
    private int killNum = 0;
    GridLevel grid;

    public DruidDungeonHandler() : base(5)
    {
        typeList.Add(typeof(EnemyBlinkEvent));
    }

	System.Type PickPlant()
	{
		List<System.Type> plants = new List<System.Type>();
        plants.Add(typeof(ManaBurnPlant));
		// Range excludes the upper bound, so the index stays valid; only ManaBurnPlant is listed.
		return plants[UnityEngine.Random.Range(0,plants.Count)];
	}

	/// <summary>
	/// Spawn plants around the map
	/// </summary>
	/// <param name="_plantNum">Number of plants to spawn</param>
	void SpawnPlants(int _plantNum)
	{
		GridLevel grid = GameManager.gridManager.CurrentGrid;
		
		// Caps the count at the number of clear blocks: 10 requested with 4 clear gives 4.
		if (grid.CountClearBlocks() < _plantNum)
		{
			_plantNum = grid.CountClearBlocks();
		}
		
		for (int i=0; i<_plantNum; i++)
		{
			GridPos gridPos = GameManager.gridManager.CurrentGrid.GetRandomClearGridPos();
			grid.terrain[gridPos.x,gridPos.y].Flags |= GridFlags.Occupied;
			EventManager.AddEvent(new EnemySpawnEvent(PickPlant(), 11, grid, gridPos, null));
            EventManager.AddEvent(new AnimPoisonEvent(gridPos, 0f));
        }
	}

    public virtual void ProcessGameEvent(EnemyBlinkEvent _event)
    {
        // This is an exact type match, so subclasses of DruidBoss do not trigger spawning.
        if (_event.enemy.GetType() == typeof(DruidBoss))
        {
            SpawnPlants(10);
        }
    }
}
