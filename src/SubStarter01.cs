/// <summary>
/// Side room of starting dungeon 01: a small open cave area guarded by one Goblin carrying a potion.
/// </summary>
public class SubStarter01 : DungeonBuilderBase
{
    public SubStarter01() {

    }


    //Build the dungeon
    public override void Build( GridManager _gridManager, bool _isRoot ) {
        base.BuildLevel( _gridManager, new OpenAreaGenerator(4, 5, 5, 2, 2, false ), new CaveTileset(), _isRoot );
    }

    //Adds enemies and special features onto the level
    protected override void FinalisePickups() {

        EventManager.AddEvent(new EnemySpawnEvent(typeof(Goblin), 3, myGrid, myGrid.GetRandomClearGridPos(1), new HealthPotionItem()));

        base.FinalisePickups();
    }
}
