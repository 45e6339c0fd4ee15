/// <summary>
/// Sokoban puzzle eight: an open 6x6 hall with four trolls and the guardian in the corner (5,0).
/// </summary>
public class SokobanPuzzleDungeon08 : PuzzleDungeonBase
{
    public SokobanPuzzleDungeon08()
        : base()
    {
        // Guardian spawn level, used in FinalisePickups; the trolls spawn at level 1.
        bossLevel = 2;
    }

    public override void Build(GridManager _gridManager, bool _isRoot)
    {
        // Base Build clears the enemy, boss and god type lists, so nothing random joins the
        // hand-placed spawns.
        base.Build(_gridManager, _isRoot);

        base.BuildLevel(_gridManager, new BlankGenerator(6, 6), new DeepCaveTileset(), _isRoot);
        RevealGrid();

        // The handler stores this type and acts only while the root dungeon is of this type.
        EventManager.AddHandler(new SokobanPuzzleHandler(this.GetType()));
    }

    protected override void FinalisePickups()
    {
        // Trolls at (2,2), (3,3), (4,2) and (2,4) are the blocks pushed round the guardian.
        EventManager.AddEvent(new EnemySpawnEvent(typeof(PuzzleTroll01), 1, myGrid, new GridPos(2, 2), null));
        EventManager.AddEvent(new EnemySpawnEvent(typeof(PuzzleTroll01), 1, myGrid, new GridPos(3, 3), null));
        EventManager.AddEvent(new EnemySpawnEvent(typeof(PuzzleTroll01), 1, myGrid, new GridPos(4, 2), null));
        EventManager.AddEvent(new EnemySpawnEvent(typeof(PuzzleTroll01), 1, myGrid, new GridPos(2, 4), null));

        EventManager.AddEvent(new EnemySpawnEvent(typeof(SokobanPuzzleBoss), bossLevel, myGrid, new GridPos(5, 0), null));

        base.FinalisePickups();
    }
}
