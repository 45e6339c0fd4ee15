/*
 * Builds the Q203 level from CultGoatGenerator and NecroTileset and owns TripleSetPiece_Q203_2 as
 * its child. It queues a ResetGolemTriple at (1, 1) before base pickup setup.
 */
using UnityEngine;

public class TripleSetPiece_Q203 : DungeonBuilderBase
{
	public TripleSetPiece_Q203()
	{
		this.childDungeons.Add(new TripleSetPiece_Q203_2());
	}

	public override void Build(GridManager _gridManager, bool _isRoot)
	{
		base.BuildLevel(_gridManager, new CultGoatGenerator(), new NecroTileset(), _isRoot);
	}

	protected override void FinalisePickups()
	{
		EventManager.AddEvent(new EnemySpawnEvent(typeof(ResetGolemTriple), 11, this.myGrid, new GridPos(1, 1), null));
		base.FinalisePickups();
	}
}
