/// <summary>
/// Builds a level from the fixed set-piece generator and forest tileset, registers its event
/// handler, reveals the whole grid, then partially conceals the interior.
/// </summary>
public class PenDragonSetPiece : DungeonBuilderBase
{
    public PenDragonSetPiece()
	{}

    public override void Build(GridManager _gridManager, bool _isRoot)
    {

        BuildLevel(_gridManager, new PenDragonSetPieceGenerator(), new DarkForestTileset(), _isRoot);

        EventManager.AddHandler(new PenMageSubDungeonHandler());

        RevealGrid();

        // Bounds exclude three edge columns and rows on the low side and two on the high side; on
        // a 10-block grid this conceals cells 3 to 7.
        for (int x = 3; x < myGrid.xBlocks - 2; x++)
        {
            for (int y = 3; y < myGrid.yBlocks - 2; y++)
            {
                myGrid.PartiallyConcealGrid(x, y);
            }
        }
    }

    protected override void FinalisePickups()
    {
        // Queues the dragon's spawn at (4, 4) before the base class finalises pickups.
        EventManager.AddEvent(new EnemySpawnEvent(typeof(PenMageDragon), 9, myGrid, new GridPos(4, 4), null));

        base.FinalisePickups();
    }

}
