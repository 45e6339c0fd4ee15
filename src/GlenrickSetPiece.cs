/// <summary>
/// Builds its room from GlenrickGenerator with DungeonPainTileset, registers a
/// GlenrickSubDungeonHandler, and queues a Glenrick spawn at grid (3,1) before the base pickups
/// finalise.
/// </summary>
public class GlenrickSetPiece : DungeonBuilderBase
{
    public GlenrickSetPiece()
    {
    }

    public override void Build(GridManager _gridManager, bool _isRoot)
    {
        BuildLevel(_gridManager, new GlenrickGenerator(), new DungeonPainTileset(), _isRoot);

        EventManager.AddHandler(new GlenrickSubDungeonHandler());
    }

    protected override void FinalisePickups()
    {
        EventManager.AddEvent(new EnemySpawnEvent (typeof(Glenrick), 6, myGrid, new GridPos(3, 1)));

        base.FinalisePickups();
    }
}
