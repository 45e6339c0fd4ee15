/*
 * Builds the Yin/Yang sub-dungeon from YinYangGenerator with a dungeon tileset, reveals the whole
 * grid and registers a YinYangHandler bound to it. FinalisePickups puts a warning signpost at
 * (4,4) and queues Yin at (1,9) and Yang at (9,1), both at level 7. These are the same corners and
 * level the handler uses for respawns and sword drops, and the base pickups are finalised last.
 */
using UnityEngine;

public class YinYangSetPiece : DungeonBuilderBase {

    // =============================================================================================
    // constructors
    // =============================================================================================
    public YinYangSetPiece() {

    }

    // =============================================================================================
    // init methods
    // =============================================================================================   

    public override void Build(GridManager _gridManager, bool _isRoot) {

        BuildLevel(_gridManager, new YinYangGenerator(), new DungeonTileset(), _isRoot);

        RevealGrid();

        EventManager.AddHandler(new YinYangHandler(MyGrid));
    }

    protected override void FinalisePickups() {

        TextManager textManager = TextManager.getTextManager();

        AddItemEvent(typeof(SignpostSpawnEvent), new object[] { textManager.GetText("SubDungeonSign_YinYang_Warning") }, new GridPos(4, 4));
        EventManager.AddEvent(new EnemySpawnEvent(typeof(Yin), 7, MyGrid, new GridPos(1, 9)));
        EventManager.AddEvent(new EnemySpawnEvent(typeof(Yang), 7, MyGrid, new GridPos(9, 1)));
        base.FinalisePickups();
    }
}
