/*
 * Sets up the first Dracul puzzle level. Build lays out a fixed 5 by 5 map from
 * DraculPuzzleGenerator01 with the necro tileset, registers a god-puzzle handler, queues a
 * conversion to Dracul and reveals the grid. FinalisePickups then queues the Dracul altar, a goat,
 * the boss and one hint signpost before the base class finishes the pickups.
 */
using System;
using UnityEngine;
using Object = UnityEngine.Object;

public class DraculPuzzleDungeon01 : PuzzleDungeonBase
{
    public DraculPuzzleDungeon01() : base()
    {
        // Matches the level passed to the boss spawn in FinalisePickups.
        bossLevel = 2;
    }
    
    public override void Build(GridManager _gridManager, bool _isRoot)
    {
        base.Build(_gridManager, _isRoot);
        BuildLevel(_gridManager, new DraculPuzzleGenerator01(), new NecroTileset(), _isRoot);
        EventManager.AddHandler(new GodPuzzleHandler());
        EventManager.AddEvent(new ConvertGodEvent(typeof(DraculHandler), new GodDracul(), 0));
        RevealGrid();
    }
    
    
    protected override void FinalisePickups()
    {
        TextManager textManager = TextManager.getTextManager();
        
        EventManager.AddEventAtEndOfQueue(new AltarSpawnEvent(myGrid, new GridPos(0, 3), new GodDracul()));
        EventManager.AddEvent(new EnemySpawnEvent(typeof(Goat), 1, myGrid, new GridPos(4, 3), null));
        EventManager.AddEvent(new EnemySpawnEvent(typeof(DraculPuzzleBoss01), 2, myGrid, new GridPos(4, 1), null));
        
        AddItemEvent(typeof(SignpostSpawnEvent), new object[] { textManager.GetText("Puzzle_Dracul01_Hint") }, new GridPos(2, 2));
        
        base.FinalisePickups();

    }
}
