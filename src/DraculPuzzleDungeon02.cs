/*
 * Builds the second Dracul puzzle on the same pattern as the first, but with
 * DraculPuzzleGenerator02's layout, a level 3 boss, an extra wraith and two hint signposts. It
 * also queues three starting items into the player's inventory: a fireball glyph, a health potion
 * and a mana potion.
 */
using System;
using UnityEngine;
using Object = UnityEngine.Object;

public class DraculPuzzleDungeon02 : PuzzleDungeonBase
{
    public DraculPuzzleDungeon02() : base()
    {
        bossLevel = 3;
    }
    
    public override void Build(GridManager _gridManager, bool _isRoot)
    {
        base.Build(_gridManager, _isRoot);
        BuildLevel(_gridManager, new DraculPuzzleGenerator02(), new NecroTileset(), _isRoot);
        EventManager.AddHandler(new GodPuzzleHandler());
        EventManager.AddEvent(new ConvertGodEvent(typeof(DraculHandler), new GodDracul(), 0));
        RevealGrid();
        
        // One InventoryAddItemEvent is queued per item. The variable is reused, but each event
        // gets its own newly created item.
        InventoryItem item = new FireballGlyph();
        EventManager.AddEvent(new InventoryAddItemEvent(PlayerObject.GetPlayer(), item));
        item = new HealthPotionItem();
        EventManager.AddEvent(new InventoryAddItemEvent(PlayerObject.GetPlayer(), item));
        item = new ManaPotionItem();
        EventManager.AddEvent(new InventoryAddItemEvent(PlayerObject.GetPlayer(), item));
    }
    
    protected override void FinalisePickups()
    {
        TextManager textManager = TextManager.getTextManager();
        EventManager.AddEventAtEndOfQueue(new AltarSpawnEvent(myGrid, new GridPos(2, 2), new GodDracul()));
        // In this layout (4,3) borders only the destructible cells (3,3), (4,2) and (4,4), so the
        // goat starts walled off.
        EventManager.AddEvent(new EnemySpawnEvent(typeof(Goat), 1, myGrid, new GridPos(4, 3), null));
        EventManager.AddEvent(new EnemySpawnEvent(typeof(Wraith), 2, myGrid, new GridPos(3, 4), null));
        EventManager.AddEvent(new EnemySpawnEvent(typeof(DraculPuzzleBoss02), 3, myGrid, new GridPos(1, 0), null));
        
        AddItemEvent(typeof(SignpostSpawnEvent), new object[] { textManager.GetText("Puzzle_Dracul02_Hint") }, new GridPos(0, 3));
        AddItemEvent(typeof(SignpostSpawnEvent), new object[] { textManager.GetText("Puzzle_Dracul02_Hint02") }, new GridPos(1, 4));
        
        base.FinalisePickups();

    }
}
