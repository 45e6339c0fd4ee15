/// <summary>
/// Dungeon builder that builds its level from OrcSetPieceGenerator with DeepCaveTileset and reveals
/// the grid. Before the base pickup step it queues one OrcFindPacifist at cell (6, 4).
/// </summary>
public class OrcSetPiece : DungeonBuilderBase
{
	public OrcSetPiece()
	{
	}

	public override void Build(GridManager _gridManager, bool _isRoot)
	{
		BuildLevel(_gridManager, new OrcSetPieceGenerator(), new DeepCaveTileset(), _isRoot);
		RevealGrid();
	}

	protected override void FinalisePickups()
	{
		EventManager.AddEvent(new EnemySpawnEvent(typeof(OrcFindPacifist), 1, myGrid, new GridPos(6, 4), null));
		base.FinalisePickups();
	}
}
