/// <summary>
/// Side room of starting dungeon 02: a small open dungeon area guarded by one Warlock carrying a potion.
/// </summary>
public class SubStarter02 : DungeonBuilderBase
{
    public SubStarter02() {

    }


    //Build the dungeon
    public override void Build( GridManager _gridManager, bool _isRoot ) {
        base.BuildLevel( _gridManager, new OpenAreaGenerator(4, 5, 5, 2, 2, false ), new DungeonTileset(), _isRoot );
    }

    //Adds enemies and special features onto the level
    protected override void FinalisePickups() {

        EventManager.AddEvent(new EnemySpawnEvent(typeof(Warlock), 3, myGrid, myGrid.GetRandomClearGridPos(1), new ManaPotionItem()));

        base.FinalisePickups();
    }
}
