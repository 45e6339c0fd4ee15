/// <summary>
/// Builds a sub-dungeon level with the Taurog colosseum set-piece generator and the pain tileset,
/// then queues a partial-reveal event for every x,y block of myGrid. When pickups are finalised, it
/// queues a level-10 EasyMonkBoss spawn at grid cell (7,5) before the base pickups run.
/// </summary>
public class EasyMonkSubDungeon : DungeonBuilderBase
{
    public EasyMonkSubDungeon()
    {

    }

    public override void Build(GridManager _gridManager, bool _isRoot)
    {        
        BuildLevel(_gridManager, new TaurogColosseumSetPieceGenerator(), new DungeonPainTileset(), _isRoot);
        for (int x = 0; x < myGrid.xBlocks; x++)
        {
            for (int y = 0; y < myGrid.yBlocks; y++)
            {
                EventManager.AddEvent(new PartiallyRevealEvent(myGrid, x, y));
            }
        }        
        
    }

    protected override void FinalisePickups()
    {
        EventManager.AddEvent(new EnemySpawnEvent(typeof(EasyMonkBoss), 10, myGrid, new GridPos(7, 5)));
        base.FinalisePickups();
    }
}
