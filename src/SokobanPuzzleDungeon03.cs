/// <summary>
/// Sokoban puzzle level with boss level 2. Build runs the base setup, builds the layout from
/// SokobanPuzzleGenerator03 on a DeepCave tileset, calls RevealGrid and registers a
/// SokobanPuzzleHandler given this dungeon's type. FinalisePickups queues two level-1 PuzzleTroll01
/// spawns at (2,1) and (1,4) and the boss at (3,0) before the base pickups.
/// </summary>
public class SokobanPuzzleDungeon03 : PuzzleDungeonBase
{
    public SokobanPuzzleDungeon03()
        : base()
    {
        bossLevel = 2;
    }

	public override void Build(GridManager _gridManager, bool _isRoot)
    {
        base.Build(_gridManager, _isRoot);

        base.BuildLevel(_gridManager, new SokobanPuzzleGenerator03(), new DeepCaveTileset(), _isRoot);
        RevealGrid();

        EventManager.AddHandler(new SokobanPuzzleHandler(this.GetType()));
    }

    protected override void FinalisePickups()
    {
        TextManager textManager = TextManager.getTextManager();

        EventManager.AddEvent(new EnemySpawnEvent(typeof(PuzzleTroll01), 1, myGrid, new GridPos(2, 1), null));
        EventManager.AddEvent(new EnemySpawnEvent(typeof(PuzzleTroll01), 1, myGrid, new GridPos(1, 4), null));

        EventManager.AddEvent(new EnemySpawnEvent(typeof(SokobanPuzzleBoss), bossLevel, myGrid, new GridPos(3, 0), null));

        base.FinalisePickups();
    }
}
