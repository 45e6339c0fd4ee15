/// <summary>
/// Builds the labyrinth level from PanLabyrinthSetPieceGenerator with the ice cave tileset and
/// registers the Marwood speech handler. When pickups are finalised, it queues a Marwood spawn at
/// (3,7) and marks five cells occupied: (4,7), (5,7) and (3,8) to (5,8), which includes the
/// generator's player spawn (4,8). It then queues three Hellboy spawns at a default GridPos and
/// only after that runs the base pickup step.
/// </summary>
public class PanLabyrinthSetPiece : DungeonBuilderBase
{
	public PanLabyrinthSetPiece()
	{
	}
	public override void Build(GridManager _gridManager, bool _isRoot)
	{
		base.BuildLevel(_gridManager, new PanLabyrinthSetPieceGenerator(), new IceCaveTileset(), _isRoot);
		
		EventManager.AddHandler(new PanLabyrinthHandler());
	}
	
	override protected void FinalisePickups()
	{
		EventManager.AddEvent(new EnemySpawnEvent(typeof(Marwood), 10, myGrid, new GridPos(3, 7), null));

		myGrid.SetOccupied(new GridPos(4, 7));
		myGrid.SetOccupied(new GridPos(5, 7));

		myGrid.SetOccupied(new GridPos(3, 8));
		myGrid.SetOccupied(new GridPos(4, 8));
		myGrid.SetOccupied(new GridPos(5, 8));
		
		EventManager.AddEvent(new EnemySpawnEvent(typeof(Hellboy), 1, myGrid, new GridPos(), null));
		EventManager.AddEvent(new EnemySpawnEvent(typeof(Hellboy), 1, myGrid, new GridPos(), null));
		EventManager.AddEvent(new EnemySpawnEvent(typeof(Hellboy), 1, myGrid, new GridPos(), null));
		
		base.FinalisePickups();
	}
}
