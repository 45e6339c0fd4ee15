/// <summary>
/// Builds the SeaWarrior arena from its fixed-layout generator and reveals the whole grid. It then
/// registers a SeaWarriorSubDungeonHandler and partially conceals each interior cell without the
/// Passable bit, plus (7,7). FinalisePickups queues one SeaWarrior at (7,7) before the base pickups
/// run.
/// </summary>
public class SeaWarriorSetPiece : DungeonBuilderBase {
    public SeaWarriorSetPiece() {
    }
    public override void Build(GridManager _gridManager, bool _isRoot) {
        base.BuildLevel(_gridManager, new SeaWarriorSetPieceGenerator(), new DarkForestTileset(), _isRoot);
        RevealGrid();
        EventManager.AddHandler(new SeaWarriorSubDungeonHandler());
        // Both loops stop one short of each edge, so the border ring is never concealed.
        for (int x = 1; x < myGrid.xBlocks - 1; x++) {
            for (int y = 1; y < myGrid.yBlocks - 1; y++) {
                if ((myGrid.GetGridFlags(new GridPos(x, y)) & GridFlags.Passable) == 0 || x == 7 && y == 7) {
                    myGrid.PartiallyConcealGrid(x, y);
                }
            }
        }
    }
    protected override void FinalisePickups() {
        EventManager.AddEvent(new EnemySpawnEvent(typeof(SeaWarrior), 1, myGrid, new GridPos(7, 7), null));
        base.FinalisePickups();
    }
}
