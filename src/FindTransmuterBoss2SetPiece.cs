/// <summary>
/// Builds the Taurog colosseum layout with an ice cave tileset. It spawns a level-10
/// TransmuterBoss2 at (7,7), carrying the TransmuterIceHeartItem that the quest requires.
/// </summary>
public class FindTransmuterBoss2SetPiece : DungeonBuilderBase
{
	public FindTransmuterBoss2SetPiece()
	{
	}

	public override void Build(GridManager _gridManager, bool _isRoot)
	{
		BuildLevel(_gridManager, new TaurogColosseumSetPieceGenerator(), new IceCaveTileset(), _isRoot);
	}

	protected override void FinalisePickups()
	{
		EventManager.AddEvent(new EnemySpawnEvent(typeof(TransmuterBoss2), 10, myGrid, new GridPos(7, 7), new TransmuterIceHeartItem()));
		base.FinalisePickups();
	}
}
