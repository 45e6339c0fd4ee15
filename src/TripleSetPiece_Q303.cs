/*
 * Builds the Q303 avatar level on EgyptDeepTileset and queues a partial reveal for every cell. It
 * sets the source position to (10, 10) and spawns the watcher boss TripleQuestBoss_Q303_2 at (5,
 * 5).
 */
using UnityEngine;

public class TripleSetPiece_Q303 : DungeonBuilderBase
{
	public TripleSetPiece_Q303()
	{
	}

	public override void Build(GridManager _gridManager, bool _isRoot)
	{
		base.BuildLevel(_gridManager, new AvatarSetPieceGenerator(), new EgyptDeepTileset(), _isRoot);
		for (int i = 0; i < this.myGrid.xBlocks; i++)
		{
			for (int j = 0; j < this.myGrid.yBlocks; j++)
			{
				EventManager.AddEvent(new PartiallyRevealEvent(this.myGrid, i, j));
			}
		}
		this.sourcePos = new GridPos(10, 10);
	}

	protected override void FinalisePickups()
	{
		EventManager.AddEvent(new EnemySpawnEvent(typeof(TripleQuestBoss_Q303_2), 10, this.myGrid, new GridPos(5, 5), null));
		base.FinalisePickups();
	}
}
