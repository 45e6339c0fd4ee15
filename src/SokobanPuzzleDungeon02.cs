/// <summary>
/// Sokoban puzzle level with boss level 2. Build runs the base setup, builds the layout from
/// SokobanPuzzleGenerator02 on a DeepCave tileset, calls RevealGrid and registers a
/// SokobanPuzzleHandler given this dungeon's type. FinalisePickups queues four level-1
/// PuzzleTroll01 spawns at (1,2), (2,1), (2,3) and (3,2), the four cells beside (2,2), then the
/// boss at (4,4), before the base pickups.
/// </summary>
public class SokobanPuzzleDungeon02 : PuzzleDungeonBase
{
    public SokobanPuzzleDungeon02()
        : base()
    {
        bossLevel = 2;
    }

    public override void Build(GridManager _gridManager, bool _isRoot)
    {
        base.Build(_gridManager, _isRoot);

        base.BuildLevel(_gridManager, new SokobanPuzzleGenerator02(), new DeepCaveTileset(), _isRoot);
        RevealGrid();

        EventManager.AddHandler(new SokobanPuzzleHandler(this.GetType()));
    }

    protected override void FinalisePickups()
    {
        TextManager textManager = TextManager.getTextManager();

        EventManager.AddEvent(new EnemySpawnEvent(typeof(PuzzleTroll01), 1, myGrid, new GridPos(1, 2), null));
        EventManager.AddEvent(new EnemySpawnEvent(typeof(PuzzleTroll01), 1, myGrid, new GridPos(2, 1), null));
        EventManager.AddEvent(new EnemySpawnEvent(typeof(PuzzleTroll01), 1, myGrid, new GridPos(2, 3), null));
        EventManager.AddEvent(new EnemySpawnEvent(typeof(PuzzleTroll01), 1, myGrid, new GridPos(3, 2), null));

        EventManager.AddEvent(new EnemySpawnEvent(typeof(SokobanPuzzleBoss), bossLevel, myGrid, new GridPos(4, 4), null));

        base.FinalisePickups();
    }
}
