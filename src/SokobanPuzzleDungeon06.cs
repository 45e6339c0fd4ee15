/// <summary>
/// Sokoban puzzle level with boss level 2. Build runs the base setup, builds the layout from
/// SokobanPuzzleGenerator06 on a DeepCave tileset, calls RevealGrid and registers a
/// SokobanPuzzleHandler given this dungeon's type. It then queues a SwapGlyph with mana cost 10 and
/// a HealthPotionItem for the player's inventory. FinalisePickups queues level-1 PuzzleTroll01
/// spawns at (3,2), (2,3), (4,3) and (3,4), the four cells beside (3,3), then the boss at (6,3),
/// before the base pickups.
/// </summary>
public class SokobanPuzzleDungeon06 : PuzzleDungeonBase
{
    public SokobanPuzzleDungeon06()
        : base()
    {
        bossLevel = 2;
    }

    public override void Build(GridManager _gridManager, bool _isRoot)
    {
        base.Build(_gridManager, _isRoot);

        base.BuildLevel(_gridManager, new SokobanPuzzleGenerator06(), new DeepCaveTileset(), _isRoot);
        RevealGrid();

        EventManager.AddHandler(new SokobanPuzzleHandler(this.GetType()));

        GlyphItem glyph = new SwapGlyph();
        glyph.ManaCost = 10;
        EventManager.AddEvent(new InventoryAddItemEvent(PlayerObject.GetPlayer(), glyph));

        InventoryItem potion = new HealthPotionItem();
        EventManager.AddEvent(new InventoryAddItemEvent(PlayerObject.GetPlayer(), potion));
    }

    protected override void FinalisePickups()
    {
        TextManager textManager = TextManager.getTextManager();

        EventManager.AddEvent(new EnemySpawnEvent(typeof(PuzzleTroll01), 1, myGrid, new GridPos(3, 2), null));
        EventManager.AddEvent(new EnemySpawnEvent(typeof(PuzzleTroll01), 1, myGrid, new GridPos(2, 3), null));
        EventManager.AddEvent(new EnemySpawnEvent(typeof(PuzzleTroll01), 1, myGrid, new GridPos(4, 3), null));
        EventManager.AddEvent(new EnemySpawnEvent(typeof(PuzzleTroll01), 1, myGrid, new GridPos(3, 4), null));

        EventManager.AddEvent(new EnemySpawnEvent(typeof(SokobanPuzzleBoss), bossLevel, myGrid, new GridPos(6, 3), null));

        base.FinalisePickups();
    }
}
