/*
 * Builds a fixed forest floor with toughness 1.6 that chains on to Tower_Level07. Like the other
 * numbered floors, it raises toughness by 0.1 over the previous one and reuses the same generator
 * settings.
 */
using UnityEngine;

public class Tower_Level06 : DungeonBuilderBase {
    public Tower_Level06() {
        enemyLowerBound = 0.5f;
        enemyUpperBound = 0.3f;
        enemyHealthToughness = 1.6f;
        enemyDamageToughness = 1.6f;

        childDungeons.Add(new Tower_Level07());
    }

    public override void Build(GridManager _gridManager, bool _isRoot) {
        BuildLevel(_gridManager, new StandardGenerator(7, 7, 2, 2, true), new ForestTileset(), _isRoot);
    }

    /// <summary>
    /// Adds five level-10 Warlock spawns and an always-present GodEarthmother altar, then runs the
    /// base finalisation.
    /// </summary>
    protected override void FinalisePickups() {
        EventManager.AddEvent(new EnemySpawnEvent(typeof(Warlock), 10, myGrid, new GridPos(), null));
        EventManager.AddEvent(new EnemySpawnEvent(typeof(Warlock), 10, myGrid, new GridPos(), null));
        EventManager.AddEvent(new EnemySpawnEvent(typeof(Warlock), 10, myGrid, new GridPos(), null));
        EventManager.AddEvent(new EnemySpawnEvent(typeof(Warlock), 10, myGrid, new GridPos(), null));
        EventManager.AddEvent(new EnemySpawnEvent(typeof(Warlock), 10, myGrid, new GridPos(), null));
        AddItemEvent(typeof(AltarSpawnEvent), new object[] { new GodEarthmother() }, new GridPos());

        base.FinalisePickups();
    }
}
