/*
 * Builds the last fixed tower floor, with toughness 1.9 and a damp dungeon tileset. Its child is
 * Tower_Final, which ends the chain that starts at Tower_Level03. It follows the same one-layout,
 * five-enemy, one-altar pattern as the earlier floors.
 */
using UnityEngine;

public class Tower_Level09 : DungeonBuilderBase {
    public Tower_Level09() {
        enemyLowerBound = 0.5f;
        enemyUpperBound = 0.3f;
        enemyHealthToughness = 1.9f;
        enemyDamageToughness = 1.9f;

        childDungeons.Add(new Tower_Final());
    }

    public override void Build(GridManager _gridManager, bool _isRoot) {
        BuildLevel(_gridManager, new StandardGenerator(7, 7, 2, 2, true), new DungeonDampTileset(), _isRoot);
    }

    protected override void FinalisePickups() {
        // Queues five level-10 MeatMan spawns and a GodPactmaker altar, added with no god check,
        // before base finalisation.
        EventManager.AddEvent(new EnemySpawnEvent(typeof(MeatMan), 10, myGrid, new GridPos(), null));
        EventManager.AddEvent(new EnemySpawnEvent(typeof(MeatMan), 10, myGrid, new GridPos(), null));
        EventManager.AddEvent(new EnemySpawnEvent(typeof(MeatMan), 10, myGrid, new GridPos(), null));
        EventManager.AddEvent(new EnemySpawnEvent(typeof(MeatMan), 10, myGrid, new GridPos(), null));
        EventManager.AddEvent(new EnemySpawnEvent(typeof(MeatMan), 10, myGrid, new GridPos(), null));
        AddItemEvent(typeof(AltarSpawnEvent), new object[] { new GodPactmaker() }, new GridPos());
        base.FinalisePickups();
    }
}
