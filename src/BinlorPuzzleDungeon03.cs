/*
 * Builds the third Binlor puzzle from BinlorPuzzleGenerator03 with the god-puzzle handler and a
 * conversion to Binlor passing -100. It also adds a BinlorPuzzleHandler, reveals the grid and
 * gives the player a 99-charge mana potion. FinalisePickups places the altar, a PuzzleDruidBinlor,
 * the boss, a reveal of the boss's cell and a hint signpost.
 */
using UnityEngine;

public class BinlorPuzzleDungeon03 : PuzzleDungeonBase
{
    public BinlorPuzzleDungeon03()
    {

        bossLevel = 4;
    }

    public override void Build(GridManager _gridManager, bool _isRoot)
    {

        base.Build(_gridManager, _isRoot);
        base.BuildLevel (_gridManager, new BinlorPuzzleGenerator03(), new CaveTileset(), _isRoot);
        EventManager.AddHandler (new GodPuzzleHandler ());

        EventManager.AddEvent (new ConvertGodEvent (typeof(BinlorHandler), new GodBinlor (), -100));

        // This puzzle alone also adds a BinlorPuzzleHandler, after the god conversion is queued.
        EventManager.AddHandler (new BinlorPuzzleHandler ());

        RevealGrid ();
        // The potion gets 99 charges and zero conversion value.
        InventoryItem item = new ManaPotionItem();
        item.Charges = 99;
        item.ConversionValue = 0;
        EventManager.AddEvent (new InventoryAddItemEvent (PlayerObject.GetPlayer (), item));
    }

    protected override void FinalisePickups()
    {
        TextManager textmanager = TextManager.getTextManager();
        EventManager.AddEventAtEndOfQueue (new AltarSpawnEvent (myGrid, new GridPos (5, 4), new GodBinlor ()));
        EventManager.AddEvent (new EnemySpawnEvent (typeof(PuzzleDruidBinlor), 3, myGrid, new GridPos (3, 2), null));
        // The boss spawns at level 4, matching bossLevel, on cell (5,6).
        EventManager.AddEvent (new EnemySpawnEvent (typeof(BinlorPuzzleBoss03), 4, myGrid, new GridPos (5, 6), null));
        // Queues a reveal of (5,6), the cell where the boss is spawned.
        EventManager.AddEvent (new RevealEvent (myGrid, 5, 6));
        AddItemEvent (typeof(SignpostSpawnEvent), new object[]{textmanager.GetText("Puzzle_Binlor03_Hint")}, new GridPos(6,5));
        base.FinalisePickups();
    }
}
