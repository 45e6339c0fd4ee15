/*
 * Child level of the Q203 set piece. It fills every cell outside a central block with random
 * enemies drawn from InfoCarrier's enemy types and places a ResetGolemTriple inside that block.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class TripleSetPiece_Q203_2 : DungeonBuilderBase
{
	public TripleSetPiece_Q203_2()
	{
	}

	public override void Build(GridManager _gridManager, bool _isRoot)
	{
		base.BuildLevel(_gridManager, new TripleGenerator_Q203(), new NecroTileset(), _isRoot);
		this.sourcePos = new GridPos(1, 3);
		this.RevealGrid();
	}

	protected override void FinalisePickups()
	{
		this.enemyTypeList.Clear();
		this.enemyTypeList.AddRange(InfoCarrier.GetInfoCarrier().EnemyTypes);
		for (int i = 0; i < this.myGrid.xBlocks; i++)
		{
			for (int j = 0; j < this.myGrid.yBlocks; j++)
			{
				// Skips the block x 7–11, y 6–12: (6, 8) gets an enemy, while (9, 8) stays free
				// for the golem.
				if (i < 7 || i > 11 || j < 6 || j > 12)
				{
					// Random.Range with ints excludes the upper bound, so the index runs from 0 to
					// Count-1. EnemyTypes needs at least one entry.
					EventManager.AddEvent(new EnemySpawnEvent(this.enemyTypeList[UnityEngine.Random.Range(0, this.enemyTypeList.Count)], 10, this.myGrid, new GridPos(i, j), null));
				}
			}
		}
		EventManager.AddEvent(new EnemySpawnEvent(typeof(ResetGolemTriple), 11, this.myGrid, new GridPos(9, 8), null));
		base.FinalisePickups();
	}
}
