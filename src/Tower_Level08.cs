/*
 * Builds a fixed desert floor with toughness 1.8 that chains on to Tower_Level09. It follows the
 * same pattern as the other numbered floors: one generator layout, five identical enemies and a
 * fixed god altar.
 */
using UnityEngine;

public class Tower_Level08 : DungeonBuilderBase {
    public Tower_Level08() {
        enemyLowerBound = 0.5f;
        enemyUpperBound = 0.3f;
        enemyHealthToughness = 1.8f;
        enemyDamageToughness = 1.8f;

        childDungeons.Add(new Tower_Level09());
    }

    public override void Build(GridManager _gridManager, bool _isRoot) {
        BuildLevel(_gridManager, new StandardGenerator(7, 7, 2, 2, true), new DesertTileset(), _isRoot);
    }

    protected override void FinalisePickups() {
        // Queues five level-10 Serpent spawns and an unconditional GodJehoraJeheyu altar, then
        // calls the base finalisation.
        EventManager.AddEvent(new EnemySpawnEvent(typeof(Serpent), 10, myGrid, new GridPos(), null));
        EventManager.AddEvent(new EnemySpawnEvent(typeof(Serpent), 10, myGrid, new GridPos(), null));
        EventManager.AddEvent(new EnemySpawnEvent(typeof(Serpent), 10, myGrid, new GridPos(), null));
        EventManager.AddEvent(new EnemySpawnEvent(typeof(Serpent), 10, myGrid, new GridPos(), null));
        EventManager.AddEvent(new EnemySpawnEvent(typeof(Serpent), 10, myGrid, new GridPos(), null));
        AddItemEvent(typeof(AltarSpawnEvent), new object[] { new GodJehoraJeheyu() }, new GridPos());
        base.FinalisePickups();
    }
}
