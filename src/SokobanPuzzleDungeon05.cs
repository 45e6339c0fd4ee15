/// <summary>
/// Sokoban puzzle level with boss level 2. Build runs the base setup, builds the layout from
/// SokobanPuzzleGenerator05 on a DeepCave tileset, calls RevealGrid and registers a
/// SokobanPuzzleHandler given this dungeon's type. It then queues a WallBlastGlyph with mana cost
/// 10 for the player's inventory. FinalisePickups queues level-1 PuzzleTroll01 spawns at (2,2),
/// (2,4), (4,4) and (4,2), the corners of a square, then the boss at (3,6), before the base
/// pickups.
/// </summary>
public class SokobanPuzzleDungeon05 : PuzzleDungeonBase
{
    public SokobanPuzzleDungeon05()
        : base()
    {
        bossLevel = 2;
    }

    public override void Build(GridManager _gridManager, bool _isRoot)
    {
        base.Build(_gridManager, _isRoot);

        base.BuildLevel(_gridManager, new SokobanPuzzleGenerator05(), new DeepCaveTileset(), _isRoot);
        RevealGrid();

        EventManager.AddHandler(new SokobanPuzzleHandler(this.GetType()));

        GlyphItem glyph = new WallBlastGlyph();
        glyph.ManaCost = 10;
        EventManager.AddEvent(new InventoryAddItemEvent(PlayerObject.GetPlayer(), glyph));
    }

    protected override void FinalisePickups()
    {
        TextManager textManager = TextManager.getTextManager();

        EventManager.AddEvent(new EnemySpawnEvent(typeof(PuzzleTroll01), 1, myGrid, new GridPos(2, 2), null));
        EventManager.AddEvent(new EnemySpawnEvent(typeof(PuzzleTroll01), 1, myGrid, new GridPos(2, 4), null));
        EventManager.AddEvent(new EnemySpawnEvent(typeof(PuzzleTroll01), 1, myGrid, new GridPos(4, 4), null));
        EventManager.AddEvent(new EnemySpawnEvent(typeof(PuzzleTroll01), 1, myGrid, new GridPos(4, 2), null));

        EventManager.AddEvent(new EnemySpawnEvent(typeof(SokobanPuzzleBoss), bossLevel, myGrid, new GridPos(3, 6), null));

        base.FinalisePickups();
    }
}
