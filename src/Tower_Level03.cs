/*
 * Builds a fixed cave floor of the tower chain with toughness 1.3, and always leads on to
 * Tower_Level04. It uses one standard-generator layout. In FinalisePickups it queues five level-10
 * DragonSpawn enemies and a GodGlowingGuardian altar before the base finalisation.
 */
using UnityEngine;

public class Tower_Level03 : DungeonBuilderBase {
    public Tower_Level03() {
        enemyLowerBound = 0.5f;
        enemyUpperBound = 0.3f;
        enemyHealthToughness = 1.3f;
        enemyDamageToughness = 1.3f;

        childDungeons.Add(new Tower_Level04());
    }

    public override void Build(GridManager _gridManager, bool _isRoot) {
        BuildLevel(_gridManager, new StandardGenerator(7, 7, 2, 2, true), new CaveTileset(), _isRoot);
    }

    protected override void FinalisePickups() {
        EventManager.AddEvent(new EnemySpawnEvent(typeof(DragonSpawn), 10, myGrid, new GridPos(), null));
        EventManager.AddEvent(new EnemySpawnEvent(typeof(DragonSpawn), 10, myGrid, new GridPos(), null));
        EventManager.AddEvent(new EnemySpawnEvent(typeof(DragonSpawn), 10, myGrid, new GridPos(), null));
        EventManager.AddEvent(new EnemySpawnEvent(typeof(DragonSpawn), 10, myGrid, new GridPos(), null));
        EventManager.AddEvent(new EnemySpawnEvent(typeof(DragonSpawn), 10, myGrid, new GridPos(), null));
        // This altar is added without checking the carried god types, unlike the id-driven tower
        // floors.
        AddItemEvent(typeof(AltarSpawnEvent), new object[] { new GodGlowingGuardian() }, new GridPos());
        
        base.FinalisePickups();
    }
}
