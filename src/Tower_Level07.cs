/*
 * Builds a fixed ice-cave floor with toughness 1.7 that chains on to Tower_Level08. The layout
 * comes from the shared standard-generator settings; the tileset, enemy and god are what set this
 * floor apart.
 */
using UnityEngine;

public class Tower_Level07 : DungeonBuilderBase {
    public Tower_Level07() {
        enemyLowerBound = 0.5f;
        enemyUpperBound = 0.3f;
        enemyHealthToughness = 1.7f;
        enemyDamageToughness = 1.7f;

        childDungeons.Add(new Tower_Level08());
    }

    public override void Build(GridManager _gridManager, bool _isRoot) {
        BuildLevel(_gridManager, new StandardGenerator(7, 7, 2, 2, true), new IceCaveTileset(), _isRoot);
    }

    protected override void FinalisePickups() {
        // Spawns five level-10 Golems and places a GodMysteraAnnur altar without any god check,
        // before base finalisation.
        EventManager.AddEvent(new EnemySpawnEvent(typeof(Golem), 10, myGrid, new GridPos(), null));
        EventManager.AddEvent(new EnemySpawnEvent(typeof(Golem), 10, myGrid, new GridPos(), null));
        EventManager.AddEvent(new EnemySpawnEvent(typeof(Golem), 10, myGrid, new GridPos(), null));
        EventManager.AddEvent(new EnemySpawnEvent(typeof(Golem), 10, myGrid, new GridPos(), null));
        EventManager.AddEvent(new EnemySpawnEvent(typeof(Golem), 10, myGrid, new GridPos(), null));

        AddItemEvent(typeof(AltarSpawnEvent), new object[] { new GodMysteraAnnur() }, new GridPos());
        base.FinalisePickups();
    }
}
