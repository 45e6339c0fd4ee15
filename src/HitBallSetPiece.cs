/// <summary>
/// Builds the hit-ball level from its generator and tileset, then registers a
/// HitBallSubDungeonHandler. It reveals every column from row 7 up to yBlocks. While finalising
/// pickups, it queues a HitballManager spawn at cell (1, 8) before the base pickups.
/// </summary>
public class HitBallSetPiece : DungeonBuilderBase
{
    public HitBallSetPiece()
    {
    }

    public override void Build(GridManager _gridManager, bool _isRoot)
    {
        base.BuildLevel(_gridManager, new HitBallSetPieceGenerator(), new DungeonPainTileset(), _isRoot);

        EventManager.AddHandler(new HitBallSubDungeonHandler());

        #region Ensure map is reavealed
        for (int i = 0; i < myGrid.xBlocks; i++)
        {
            // Rows below 7 stay unrevealed; only rows from 7 up to yBlocks are shown.
            for (int j = 7; j < myGrid.yBlocks; j++)
            {
                myGrid.RevealGrid(i, j);
            }
        }
        #endregion
    }

    protected override void FinalisePickups()
    {
        EventManager.AddEvent(new EnemySpawnEvent(typeof(HitballManager), 5, myGrid, new GridPos(1, 8), null));

        base.FinalisePickups();
    }
}
