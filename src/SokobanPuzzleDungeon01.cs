/// <summary>
/// Sokoban puzzle level with boss level 2. Build runs the base setup, builds the layout from
/// SokobanPuzzleGenerator01 on a DeepCave tileset, calls RevealGrid and registers a
/// SokobanPuzzleHandler given this dungeon's type. FinalisePickups queues three level-1
/// PuzzleTroll01 spawns at (2,5), (2,1) and (4,3) and the boss at (5,0), all before the base
/// pickups.
/// </summary>
public class SokobanPuzzleDungeon01 : PuzzleDungeonBase
{
    public SokobanPuzzleDungeon01()
        : base()
    {
        bossLevel = 2;
    }

    public override void Build(GridManager _gridManager, bool _isRoot)
    {
        base.Build(_gridManager, _isRoot);

        base.BuildLevel(_gridManager, new SokobanPuzzleGenerator01(), new DeepCaveTileset(), _isRoot);
        RevealGrid();

        EventManager.AddHandler(new SokobanPuzzleHandler(this.GetType()));
    }

    protected override void FinalisePickups()
    {
        TextManager textManager = TextManager.getTextManager();

        EventManager.AddEvent(new EnemySpawnEvent(typeof(PuzzleTroll01), 1, myGrid, new GridPos(2, 5), null));
        EventManager.AddEvent(new EnemySpawnEvent(typeof(PuzzleTroll01), 1, myGrid, new GridPos(2, 1), null));
        EventManager.AddEvent(new EnemySpawnEvent(typeof(PuzzleTroll01), 1, myGrid, new GridPos(4, 3), null));

        EventManager.AddEvent(new EnemySpawnEvent(typeof(SokobanPuzzleBoss), bossLevel, myGrid, new GridPos(5, 0), null));

        base.FinalisePickups();
    }
}
