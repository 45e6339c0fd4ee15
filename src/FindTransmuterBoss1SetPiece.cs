/// <summary>
/// Builds the Mystera temple layout with a cave tileset. It spawns a level-10 TransmuterBoss1 at
/// (7,11), carrying the TransmuterStoneHeartItem that the quest requires.
/// </summary>
public class FindTransmuterBoss1SetPiece : DungeonBuilderBase
{
	public FindTransmuterBoss1SetPiece()
	{
	}

	public override void Build(GridManager _gridManager, bool _isRoot)
	{
		BuildLevel(_gridManager, new MysteraTempleSetPieceGenerator(), new CaveTileset(), _isRoot);
	}

	protected override void FinalisePickups()
	{
		EventManager.AddEvent(new EnemySpawnEvent(typeof(TransmuterBoss1), 10, myGrid, new GridPos(7, 11), new TransmuterStoneHeartItem()));
		base.FinalisePickups();
	}
}
