/*
 * Makes the first blood mage form grow plants: each EnemyBlinkEvent from a SilverBloodMageBoss
 * queues up to six plant spawns on random clear cells of the current grid, each with a poison
 * animation at that cell.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class SilverBloodMageHandler : GameEventHandler
{
	private int killNum;

	private GridLevel grid;

	public SilverBloodMageHandler() : base(5)
	{
		this.typeList.Add(typeof(EnemyBlinkEvent));
		this.typeList.Add(typeof(EnemySpawnEvent));
	}

	private Type PickPlant()
	{
		List<Type> list = new List<Type>(new Type[]
		{
			typeof(PoisonPlant),
			typeof(AcidPlant),
			typeof(ManaBurnPlant),
			typeof(Plant)
		});
		// A uniform pick among four plant types; Range(0, Count) excludes Count, so the index is 0
		// to 3.
		return list[UnityEngine.Random.Range(0, list.Count)];
	}

	private void SpawnPlants(int _plantNum)
	{
		GridLevel currentGrid = GameManager.gridManager.CurrentGrid;
		// Capped at the number of clear cells, so with 4 clear cells only 4 plants are queued.
		if (currentGrid.CountClearBlocks() < _plantNum)
		{
			_plantNum = currentGrid.CountClearBlocks();
		}
		for (int i = 0; i < _plantNum; i++)
		{
			GridPos randomClearGridPos = GameManager.gridManager.CurrentGrid.GetRandomClearGridPos();
			// The spawn is only queued, so the cell is flagged Occupied here while the loop is
			// still picking cells.
			currentGrid.terrain[randomClearGridPos.x, randomClearGridPos.y].Flags |= GridFlags.Occupied;
			EventManager.AddEvent(new EnemySpawnEvent(this.PickPlant(), 11, currentGrid, randomClearGridPos, null));
			EventManager.AddEvent(new AnimPoisonEvent(randomClearGridPos, 0f));
		}
	}

	public virtual void ProcessGameEvent(EnemyBlinkEvent _event)
	{
		if (_event.enemy.GetType() == typeof(SilverBloodMageBoss))
		{
			this.SpawnPlants(6);
		}
	}

	public virtual void ProcessGameEvent(EnemySpawnEvent _event)
	{
	}
}
