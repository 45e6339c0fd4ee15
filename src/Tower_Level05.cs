/*
 * Builds a fixed swamp floor with toughness 1.5 that chains on to Tower_Level06. It uses the same
 * standard generator as its neighbours, so only the tileset, enemy and god change from floor to
 * floor.
 */
using UnityEngine;

public class Tower_Level05 : DungeonBuilderBase {
    public Tower_Level05() {
        enemyLowerBound = 0.5f;
        enemyUpperBound = 0.3f;
        enemyHealthToughness = 1.5f;
        enemyDamageToughness = 1.5f;

        childDungeons.Add(new Tower_Level06());
    }

    public override void Build(GridManager _gridManager, bool _isRoot) {
        BuildLevel(_gridManager, new StandardGenerator(7, 7, 2, 2, true), new SwampTileset(), _isRoot);
    }

    /// <summary>
    /// Adds five level-10 GooBlob spawns and a GodBinlor altar with no god check, before the base
    /// finalisation.
    /// </summary>
    protected override void FinalisePickups() {
        EventManager.AddEvent(new EnemySpawnEvent(typeof(GooBlob), 10, myGrid, new GridPos(), null));
        EventManager.AddEvent(new EnemySpawnEvent(typeof(GooBlob), 10, myGrid, new GridPos(), null));
        EventManager.AddEvent(new EnemySpawnEvent(typeof(GooBlob), 10, myGrid, new GridPos(), null));
        EventManager.AddEvent(new EnemySpawnEvent(typeof(GooBlob), 10, myGrid, new GridPos(), null));
        EventManager.AddEvent(new EnemySpawnEvent(typeof(GooBlob), 10, myGrid, new GridPos(), null));
        AddItemEvent(typeof(AltarSpawnEvent), new object[] { new GodBinlor() }, new GridPos());

        base.FinalisePickups();
    }
}
