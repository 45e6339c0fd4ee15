/*
 * Builds the AvatarBoss arena as a child level. Every cell is queued for partial reveal, the
 * source position is set to (10,10), and the boss spawn at (5,5) is queued before the base pickup
 * finalisation.
 */
using UnityEngine;

public class DemonLibrarySetPiece: DungeonBuilderBase
{
	public DemonLibrarySetPiece()
	{
	}

	public override void Build(GridManager _gridManager, bool _isRoot)
	{
		base.BuildLevel(_gridManager, new AvatarSetPieceGenerator(), new EgyptDeepTileset(), _isRoot);
		int x = 0;
		while (x < this.myGrid.xBlocks)
		{
			int y = 0;
			while (y < this.myGrid.yBlocks)
			{
				EventManager.AddEvent(new PartiallyRevealEvent(this.myGrid, x, y));
				y++;
			}
			x++;
		}
		this.sourcePos = new GridPos(10, 10);
		return;
	}

	protected override void FinalisePickups()
	{
		EventManager.AddEvent(new EnemySpawnEvent(typeof (AvatarBoss), 10, this.myGrid, new GridPos(5, 5), null));
		base.FinalisePickups();
		return;
	}
}
