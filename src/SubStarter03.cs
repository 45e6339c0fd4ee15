/// <summary>
/// Side room of starting dungeon 03: a small open forest area guarded by one MeatMan carrying a potion.
/// </summary>
public class SubStarter03 : DungeonBuilderBase
{
    public SubStarter03() {

    }


    //Build the dungeon
    public override void Build( GridManager _gridManager, bool _isRoot ) {
        base.BuildLevel( _gridManager, new OpenAreaGenerator(4, 5, 5, 2, 2, false ), new ForestTileset(), _isRoot );
    }

    //Adds enemies and special features onto the level
    protected override void FinalisePickups() {

        EventManager.AddEvent(new EnemySpawnEvent(typeof(MeatMan), 3, myGrid, myGrid.GetRandomClearGridPos(1), new HealthPotionItem()));

        base.FinalisePickups();
    }
}
