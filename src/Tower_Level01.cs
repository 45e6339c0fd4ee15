/*
 * First tower level, with enemy health and damage toughness of 1.1, built by StandardGenerator(7,
 * 7, 2, 2, true) on SwampRuinTileset. Before the base pickups, it queues five Gorgon spawn events
 * and an altar for GodTaurog, all at default GridPos values.
 */
using UnityEngine;

public class Tower_Level01 : DungeonBuilderBase
{
    public Tower_Level01()
    {
        enemyLowerBound = 0.5f;
        enemyUpperBound = 0.3f;
        enemyHealthToughness = 1.1f;
        enemyDamageToughness = 1.1f;
        // Constructing this level also constructs Tower_Level02 and, through it, a Tower_Level03,
        // so the whole chain exists from the start.
        childDungeons.Add(new Tower_Level02());
    }

    public override void Build(GridManager _gridManager, bool _isRoot)
    {
        BuildLevel(_gridManager, new StandardGenerator(7, 7, 2, 2, true), new SwampRuinTileset(), _isRoot);
    }

    protected override void FinalisePickups()
    {
        EventManager.AddEvent(new EnemySpawnEvent(typeof(Gorgon), 8, myGrid, new GridPos(), null));
        EventManager.AddEvent(new EnemySpawnEvent(typeof(Gorgon), 8, myGrid, new GridPos(), null));
        EventManager.AddEvent(new EnemySpawnEvent(typeof(Gorgon), 8, myGrid, new GridPos(), null));
        EventManager.AddEvent(new EnemySpawnEvent(typeof(Gorgon), 8, myGrid, new GridPos(), null));
        EventManager.AddEvent(new EnemySpawnEvent(typeof(Gorgon), 8, myGrid, new GridPos(), null));
        AddItemEvent(typeof(AltarSpawnEvent), new object[] { new GodTaurog() }, new GridPos());

        base.FinalisePickups();
    }
}
