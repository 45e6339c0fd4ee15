/*
 * Builds an open-area level with the dungeon tileset. It then queues three gold spawns, each given
 * a chooser over 1, 2 and 3, and a BerserkerBoss holding a SensationStoneItem on a random clear
 * cell.
 */
using UnityEngine;
public class BerserkerSetPiece : DungeonBuilderBase
{
    public BerserkerSetPiece ()
    {
    }

    public override void Build(GridManager _gridManager, bool _isRoot)
    {
        base.BuildLevel(_gridManager, new OpenAreaGenerator(4, 5, 5, 2, 2, false), new DungeonTileset (), _isRoot);
    }

    protected override void FinalisePickups(){
        Chooser val = new Chooser (new object[]{ 1,2,3 }, true);
        AddMultipleItemEvents (3, typeof(GoldSpawnEvent), new object[]{ val });

        EventManager.AddEvent (new EnemySpawnEvent (typeof(BerserkerBoss), 10, myGrid, myGrid.GetRandomClearGridPos(1),new SensationStoneItem()));

        // The base pickup step runs after this level's own spawns have been queued.
        base.FinalisePickups ();
    }
}
