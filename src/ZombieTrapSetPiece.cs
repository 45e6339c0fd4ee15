/*
 * Builds the zombie trap sub-dungeon from the temple generator and necro tileset, then registers a
 * ZombieTrapHandler with five spawn cells running up column 7 from y 8 to y 4. FinalisePickups
 * puts 10 gold at (7,11) and a warning sign at (7,10). When the player picks up gold standing at
 * (7,11), the handler spawns one zombie of the player's level on each cell.
 */
using System.Collections.Generic;

public class ZombieTrapSetPiece : DungeonBuilderBase {
    // =============================================================================================
    // constructors
    // =============================================================================================
    public ZombieTrapSetPiece() {

    }

    // =============================================================================================
    // init methods
    // =============================================================================================

    public override void Build(GridManager _gridManager, bool _isRoot) {

        BuildLevel(_gridManager, new MysteraTempleSetPieceGenerator(), new NecroTileset(), _isRoot);

        // The first entry, (7,8), is also where the handler anchors its groan speech bubble.
        List<GridPos> spawnPositions = new List<GridPos>() { new GridPos(7, 8), new GridPos(7, 7), new GridPos(7, 6), new GridPos(7, 5), new GridPos(7, 4) };

        EventManager.AddHandler(new ZombieTrapHandler(MyGrid, spawnPositions));
    }

    protected override void FinalisePickups() {

        AddItemEvent(typeof(GoldSpawnEvent), new object[] { 10 }, new GridPos(7, 11));

        TextManager textManager = TextManager.getTextManager();
        AddItemEvent(typeof(SignpostSpawnEvent), new object[] { textManager.GetText("SubDungeonSign_ZombieTrap_Warning") }, new GridPos(7, 10));

        base.FinalisePickups();
    }
}
