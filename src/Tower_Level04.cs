/*
 * Builds a fixed necro-tileset floor with toughness 1.4, one step above Tower_Level03, and leads
 * on to Tower_Level05. Its generator settings match the other fixed floors; only the tileset,
 * enemy and god differ.
 */
using UnityEngine;

public class Tower_Level04 : DungeonBuilderBase {
    public Tower_Level04() {
        enemyLowerBound = 0.5f;
        enemyUpperBound = 0.3f;
        enemyHealthToughness = 1.4f;
        enemyDamageToughness = 1.4f;

        childDungeons.Add(new Tower_Level05());
    }

    public override void Build(GridManager _gridManager, bool _isRoot) {
        BuildLevel(_gridManager, new StandardGenerator(7, 7, 2, 2, true), new NecroTileset(), _isRoot);
    }

    /// <summary>
    /// Queues five level-10 Zombie spawns and an unconditional GodDracul altar, then lets the base
    /// class finish.
    /// </summary>
    protected override void FinalisePickups() {
        EventManager.AddEvent(new EnemySpawnEvent(typeof(Zombie), 10, myGrid, new GridPos(), null));
        EventManager.AddEvent(new EnemySpawnEvent(typeof(Zombie), 10, myGrid, new GridPos(), null));
        EventManager.AddEvent(new EnemySpawnEvent(typeof(Zombie), 10, myGrid, new GridPos(), null));
        EventManager.AddEvent(new EnemySpawnEvent(typeof(Zombie), 10, myGrid, new GridPos(), null));
        EventManager.AddEvent(new EnemySpawnEvent(typeof(Zombie), 10, myGrid, new GridPos(), null));
        AddItemEvent(typeof(AltarSpawnEvent), new object[] { new GodDracul() }, new GridPos());
        
        base.FinalisePickups();
    }
}
