/// <summary>
/// Builds a cave open area. When pickups are finalised, it spawns a level-1 TinkerFindPacifist at a
/// default GridPos and eight gold spawn events, passing a chooser over 1, 2 and 3.
/// </summary>
public class FindTinkerSetPiece : DungeonBuilderBase
{
	public FindTinkerSetPiece()
	{
	}

	public override void Build(GridManager _gridManager, bool _isRoot)
	{
		BuildLevel(_gridManager, new OpenAreaGenerator(4, 5, 5, 2, 2, _roomOverlap: false), new CaveTileset(), _isRoot);
	}

	protected override void FinalisePickups()
	{
		EventManager.AddEvent(new EnemySpawnEvent(typeof(TinkerFindPacifist), 1, myGrid, new GridPos()));
		Chooser chooser = new Chooser(new object[3] { 1, 2, 3 });
		AddMultipleItemEvents(8, typeof(GoldSpawnEvent), chooser);
		base.FinalisePickups();
	}
}
