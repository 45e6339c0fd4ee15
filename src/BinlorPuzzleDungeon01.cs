/*
 * Builds the first Binlor puzzle. It makes a cave level from BinlorPuzzleGenerator01, adds the
 * god-puzzle handler, queues a conversion to Binlor with 0 as the last argument and reveals the
 * grid. The player is given a knockback glyph and a mana potion. FinalisePickups then places
 * Binlor's altar, the boss and a hint signpost at fixed cells.
 */
using UnityEngine;

public class BinlorPuzzleDungeon01 : PuzzleDungeonBase
{
    public BinlorPuzzleDungeon01()
    {

        // Matches the level passed when the boss is spawned below.
        bossLevel = 2;
    }

    public override void Build(GridManager _gridManager, bool _isRoot)
    {

        base.Build(_gridManager, _isRoot);
        base.BuildLevel (_gridManager, new BinlorPuzzleGenerator01(), new CaveTileset(), _isRoot);
        EventManager.AddHandler (new GodPuzzleHandler ());

        EventManager.AddEvent (new ConvertGodEvent (typeof(BinlorHandler), new GodBinlor (), 0));

        RevealGrid ();
        InventoryItem item = new KnockBackGlyph();
        EventManager.AddEvent (new InventoryAddItemEvent (PlayerObject.GetPlayer (), item));

        item = new ManaPotionItem();
        EventManager.AddEvent (new InventoryAddItemEvent (PlayerObject.GetPlayer (), item));

    }

    protected override void FinalisePickups()
    {
        TextManager textmanager = TextManager.getTextManager();
        // The altar goes to the end of the event queue, while the boss spawn uses AddEvent.
        EventManager.AddEventAtEndOfQueue (new AltarSpawnEvent (myGrid, new GridPos (0, 1), new GodBinlor ()));
        // The boss is spawned at level 2, the bossLevel set in the constructor, on cell (2,1).
        EventManager.AddEvent (new EnemySpawnEvent (typeof(BinlorPuzzleBoss01), 2, myGrid, new GridPos (2, 1), null));
        AddItemEvent (typeof(SignpostSpawnEvent), new object[]{textmanager.GetText("Puzzle_Binlor01_Hint")}, new GridPos(6,1));
        base.FinalisePickups();
    }
}
