/// <summary>
/// Defines a chain of four Namtar pit levels, each with a boss. Each of the first three
/// constructors adds the next piece to childDungeons, so constructing NamtarSetPiece01 also
/// constructs 02, 03 and 04. Build lays out the level with BuildLevel and then queues a
/// PartiallyRevealEvent for every cell of myGrid. FinalisePickups queues the boss and imp spawns
/// before calling the base method.
/// </summary>
public class NamtarSetPiece01 : DungeonBuilderBase
{
    public NamtarSetPiece01()
        : base()
    {
        childDungeons.Add(new NamtarSetPiece02());
    }

    public override void Build(GridManager _gridManager, bool _isRoot)
    {
        BuildLevel(_gridManager, new NamtarPitGenerator01(), new NecroTileset(), _isRoot);

        // This loop reads myGrid, so it must come after BuildLevel. With NamtarPitGenerator01 it
        // queues 5 × 15 = 75 events.
        for (int i = 0; i < myGrid.xBlocks; i++)
            for (int j = 0; j < myGrid.yBlocks; j++)
                EventManager.AddEvent(new PartiallyRevealEvent(myGrid, i, j));
    }

    protected override void FinalisePickups()
    {
        // Every boss in the chain gets 10 as the second argument. The imps' values rise by two per
        // piece: 1, 3, 4 here, then 3, 5, 6 in piece 02 and 5, 7, 8 in piece 03.
        EventManager.AddEvent(new EnemySpawnEvent(typeof(NamtarBoss3), 10, myGrid, new GridPos(2, 2), null));

        // Each imp is given a default new GridPos() rather than an explicit cell like the boss.
        EventManager.AddEvent(new EnemySpawnEvent(typeof(Imp), 1, myGrid, new GridPos(), null));
        EventManager.AddEvent(new EnemySpawnEvent(typeof(Imp), 3, myGrid, new GridPos(), null));
        EventManager.AddEvent(new EnemySpawnEvent(typeof(Imp), 4, myGrid, new GridPos(), null));

        // These spawns are queued before the base call, so they enter the EventManager ahead of
        // anything the base adds.
        base.FinalisePickups();
    }
}

public class NamtarSetPiece02 : DungeonBuilderBase
{
    public NamtarSetPiece02()
        : base()
    {
        childDungeons.Add(new NamtarSetPiece03());
    }

    public override void Build(GridManager _gridManager, bool _isRoot)
    {
        BuildLevel(_gridManager, new NamtarPitGenerator01(), new DeepCaveTileset(), _isRoot);

        for (int i = 0; i < myGrid.xBlocks; i++)
            for (int j = 0; j < myGrid.yBlocks; j++)
                EventManager.AddEvent(new PartiallyRevealEvent(myGrid, i, j));

        // Assigned after BuildLevel, so this value replaces whatever BuildLevel left in sourcePos.
        // NamtarSetPiece01 has no such line.
        sourcePos = new GridPos(2, 14);
    }

    protected override void FinalisePickups()
    {
        EventManager.AddEvent(new EnemySpawnEvent(typeof(NamtarBoss4), 10, myGrid, new GridPos(2, 2), null));

        EventManager.AddEvent(new EnemySpawnEvent(typeof(Imp), 3, myGrid, new GridPos(), null));
        EventManager.AddEvent(new EnemySpawnEvent(typeof(Imp), 5, myGrid, new GridPos(), null));
        EventManager.AddEvent(new EnemySpawnEvent(typeof(Imp), 6, myGrid, new GridPos(), null));

        base.FinalisePickups();
    }
}

public class NamtarSetPiece03 : DungeonBuilderBase
{
    public NamtarSetPiece03()
        : base()
    {
        childDungeons.Add(new NamtarSetPiece04());
    }

    public override void Build(GridManager _gridManager, bool _isRoot)
    {
        BuildLevel(_gridManager, new NamtarPitGenerator01(), new DeepCaveTileset(), _isRoot);

        for (int i = 0; i < myGrid.xBlocks; i++)
            for (int j = 0; j < myGrid.yBlocks; j++)
                EventManager.AddEvent(new PartiallyRevealEvent(myGrid, i, j));

        sourcePos = new GridPos(2, 14);
    }

    protected override void FinalisePickups()
    {
        EventManager.AddEvent(new EnemySpawnEvent(typeof(NamtarBoss5), 10, myGrid, new GridPos(2, 2), null));

        EventManager.AddEvent(new EnemySpawnEvent(typeof(Imp), 5, myGrid, new GridPos(), null));
        EventManager.AddEvent(new EnemySpawnEvent(typeof(Imp), 7, myGrid, new GridPos(), null));
        EventManager.AddEvent(new EnemySpawnEvent(typeof(Imp), 8, myGrid, new GridPos(), null));

        base.FinalisePickups();
    }
}

public class NamtarSetPiece04 : DungeonBuilderBase
{
    public NamtarSetPiece04()
        : base()
    {
    }

    public override void Build(GridManager _gridManager, bool _isRoot)
    {
        // Only this piece uses NamtarPitGenerator02, so the loop below queues 25 reveal events
        // rather than 75.
        BuildLevel(_gridManager, new NamtarPitGenerator02(), new EgyptDeepTileset(), _isRoot);

        for (int i = 0; i < myGrid.xBlocks; i++)
            for (int j = 0; j < myGrid.yBlocks; j++)
                EventManager.AddEvent(new PartiallyRevealEvent(myGrid, i, j));

        // sourcePos is the stairs cell in the parent's grid, the 5 by 15 pit of set piece 03, so
        // (2,14) lies inside it, as for pieces 02 and 03, though this pit itself is 5 by 5.
        sourcePos = new GridPos(2, 14);
    }

    protected override void FinalisePickups()
    {
        // (2,1) is a Passable cell of the NamtarPitGenerator02 cross, while (2,2) in the other
        // pieces lies inside the 3-wide strip. This last piece adds no imps.
        EventManager.AddEvent(new EnemySpawnEvent(typeof(NamtarBoss6), 10, myGrid, new GridPos(2, 1), null));

        base.FinalisePickups();
    }
}
