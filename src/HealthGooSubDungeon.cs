/// <summary>
/// Small sub-dungeon: an open area with the necro tileset, guarded by one goo blob carrying a
/// health potion.
/// </summary>
public class HealthGooSubDungeon : DungeonBuilderBase
{
    public HealthGooSubDungeon() {

    }


    //Build the dungeon
    public override void Build( GridManager _gridManager, bool _isRoot ) {
        base.BuildLevel( _gridManager, new OpenAreaGenerator(4, 5, 5, 2, 2, false ), new NecroTileset(), _isRoot );
    }

    //Adds enemies and special features onto the level
    protected override void FinalisePickups() {

        EventManager.AddEvent(new EnemySpawnEvent(typeof(GooBlob), 5, myGrid, myGrid.GetRandomClearGridPos(1), new HealthPotionItem()));

        base.FinalisePickups();
    }
}
