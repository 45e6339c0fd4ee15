/// <summary>
/// Sokoban puzzle level with boss level 2. Build runs the base setup, builds the layout from
/// SokobanPuzzleGenerator04 on a DeepCave tileset, calls RevealGrid and registers a
/// SokobanPuzzleHandler given this dungeon's type. FinalisePickups queues four level-1
/// PuzzleTroll01 spawns at (2,2), (2,3), (3,2) and (3,4), then the boss at (5,2), before the base
/// pickups.
/// </summary>
public class SokobanPuzzleDungeon04 : PuzzleDungeonBase
{
    public SokobanPuzzleDungeon04()
        : base()
    {
        bossLevel = 2;
    }

    public override void Build(GridManager _gridManager, bool _isRoot)
    {
        base.Build(_gridManager, _isRoot);

        base.BuildLevel(_gridManager, new SokobanPuzzleGenerator04(), new DeepCaveTileset(), _isRoot);
        RevealGrid();

        EventManager.AddHandler(new SokobanPuzzleHandler(this.GetType()));
    }

    protected override void FinalisePickups()
    {
        TextManager textManager = TextManager.getTextManager();

        EventManager.AddEvent(new EnemySpawnEvent(typeof(PuzzleTroll01), 1, myGrid, new GridPos(2, 2), null));
        EventManager.AddEvent(new EnemySpawnEvent(typeof(PuzzleTroll01), 1, myGrid, new GridPos(2, 3), null));
        EventManager.AddEvent(new EnemySpawnEvent(typeof(PuzzleTroll01), 1, myGrid, new GridPos(3, 2), null));
        EventManager.AddEvent(new EnemySpawnEvent(typeof(PuzzleTroll01), 1, myGrid, new GridPos(3, 4), null));

        EventManager.AddEvent(new EnemySpawnEvent(typeof(SokobanPuzzleBoss), bossLevel, myGrid, new GridPos(5, 2), null));

        base.FinalisePickups();
    }
}
