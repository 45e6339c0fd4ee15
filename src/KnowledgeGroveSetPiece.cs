/*
 * Builds the grove level from its fixed layout generator and forest tiles, registers the grove
 * handler, reveals the map, and when pickups are finalised spawns the druid at the clearing's
 * centre (5, 5).
 */
using UnityEngine;

public class KnowledgeGroveSetPiece : DungeonBuilderBase {
    public KnowledgeGroveSetPiece() : base() {
    }

    public override void Build(GridManager _gridManager, bool _isRoot) {
        base.BuildLevel(_gridManager, new KnowledgeGroveSetPieceGenerator(), new ForestTileset(), _isRoot);

        EventManager.AddHandler(new KnowledgeGroveHandler());

        RevealGrid();
    }

    protected override void FinalisePickups() {

        EventManager.AddEvent(new EnemySpawnEvent(typeof(GroveDruidPacifist), 10, myGrid, new GridPos(5, 5), null));

        base.FinalisePickups();
    }
}
