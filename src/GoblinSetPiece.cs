/*
 * Builds a fixed goblin set piece with swamp ruin tiles and reveals it fully. It then places gold
 * and one pacifist goblin before the base class finalises the pickups.
 */
using UnityEngine;

public class GoblinSetPiece : DungeonBuilderBase
{
	public GoblinSetPiece() : base()
	{
	}

	public override void Build(GridManager _gridManager, bool _isRoot)
	{
		BuildLevel(_gridManager, new GoblinSetPieceGenerator(), new SwampRuinTileset(), _isRoot);
        RevealGrid();
	}
	
	protected override void FinalisePickups()
	{
		// Gold piles of 1 surround the cell (3,2), which holds 5. Together they span x 1 to 5 and
		// y 1 to 3.
		AddItemEvent(typeof(GoldSpawnEvent), new object[]{1}, new GridPos(2,1));
		AddItemEvent(typeof(GoldSpawnEvent), new object[]{1}, new GridPos(3,1));
		AddItemEvent(typeof(GoldSpawnEvent), new object[]{1}, new GridPos(4,1));
		AddItemEvent(typeof(GoldSpawnEvent), new object[]{1}, new GridPos(1,2));
		AddItemEvent(typeof(GoldSpawnEvent), new object[]{1}, new GridPos(2,2));
		AddItemEvent(typeof(GoldSpawnEvent), new object[]{5}, new GridPos(3,2));
		AddItemEvent(typeof(GoldSpawnEvent), new object[]{1}, new GridPos(4,2));
		AddItemEvent(typeof(GoldSpawnEvent), new object[]{1}, new GridPos(5,2));
		AddItemEvent(typeof(GoldSpawnEvent), new object[]{1}, new GridPos(2,3));
		AddItemEvent(typeof(GoldSpawnEvent), new object[]{1}, new GridPos(3,3));
		AddItemEvent(typeof(GoldSpawnEvent), new object[]{1}, new GridPos(4,3));
		// The level 1 goblin stands at (3,4), next to the gold rows.
		EventManager.AddEvent(new EnemySpawnEvent(typeof(GoblinFindPacifist), 1, myGrid, new GridPos(3,4), null));
		base.FinalisePickups();
	}
}
