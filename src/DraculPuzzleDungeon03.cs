/*
 * Builds the Dracul crypt puzzle from DraculCryptSetPieceGenerator with the necro tileset,
 * registers the god-puzzle handler and queues the same three starting items as the second puzzle.
 * The Dracul conversion is queued with -2, where the other two puzzles pass 0. FinalisePickups
 * puts the altar and a quest trigger on the centre cell (5,5) and level 2 zombies in the four
 * corners. It also rings the altar with blood, spawns the level 3 boss at (5,9) with a reveal on
 * that cell, and adds a hint signpost.
 */
using UnityEngine;

public class DraculPuzzleDungeon03 : PuzzleDungeonBase
{
    public DraculPuzzleDungeon03() : base()
    {
        bossLevel = 3;
    }
    
    public override void Build(GridManager _gridManager, bool _isRoot)
    {
        base.Build(_gridManager, _isRoot);
        BuildLevel(_gridManager, new DraculCryptSetPieceGenerator(), new NecroTileset(), _isRoot);
        EventManager.AddHandler(new GodPuzzleHandler());
        EventManager.AddEvent(new ConvertGodEvent(typeof(DraculHandler), new GodDracul(), -2));
        RevealGrid();
        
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

        EventManager.AddEventAtEndOfQueue(new AltarSpawnEvent(myGrid, new GridPos(5, 5), new GodDracul()));
        // Placed on the same cell as the altar, (5,5).
        AddItemEvent(typeof(QuestTriggerSpawnEvent), new object[] { typeof(GodPuzzleEvent), 16399 }, new GridPos(5, 5));
        
        EventManager.AddEvent(new EnemySpawnEvent(typeof(PuzzleZombieDracul), 2, myGrid, new GridPos(1, 1), null));
        EventManager.AddEvent(new EnemySpawnEvent(typeof(PuzzleZombieDracul), 2, myGrid, new GridPos(1, 9), null));
        EventManager.AddEvent(new EnemySpawnEvent(typeof(PuzzleZombieDracul), 2, myGrid, new GridPos(9, 9), null));
        EventManager.AddEvent(new EnemySpawnEvent(typeof(PuzzleZombieDracul), 2, myGrid, new GridPos(9, 1), null));
        
        // Covers the 3 by 3 block from (4,4) to (6,6) and skips only the centre, so 8 blood events
        // are queued around the altar.
        for (int x = 4; x <= 6; x++)
        {
            for (int y = 4; y <= 6; y++)
            {
                if (x != 5 || y != 5)
                {
                    EventManager.AddEvent(new BloodSpawnEvent(myGrid, new GridPos(x, y)));
                }
            }
        }
        
        EventManager.AddEvent(new EnemySpawnEvent(typeof(DraculPuzzleBoss03), 3, myGrid, new GridPos(5, 9), null));
        // Queued straight after the boss spawn and aimed at the same cell, (5,9).
        EventManager.AddEvent(new RevealEvent(myGrid, 5, 9));
        
        AddItemEvent(typeof(SignpostSpawnEvent), new object[] { textManager.GetText("Puzzle_Dracul03_Hint") }, new GridPos(5, 2));
        
        base.FinalisePickups();
    }
}
