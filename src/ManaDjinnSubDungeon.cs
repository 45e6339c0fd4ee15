/// <summary>
/// Demo sub-dungeon: a small open area with the necro tileset, guarded by one Djinn.
/// </summary>
public class ManaDjinnSubDungeon : DungeonBuilderBase
{
    public ManaDjinnSubDungeon() {

    }


    //Build the dungeon
    public override void Build( GridManager _gridManager, bool _isRoot ) {
        base.BuildLevel( _gridManager, new OpenAreaGenerator(4, 5, 5, 2, 2, false ), new NecroTileset(), _isRoot );
    }

    //Adds enemies and special features onto the level
    protected override void FinalisePickups() {

        // One level 5 Djinn spawns on a random clear grid position and carries a mana potion. It
        // is added before the base pickups are finalised.
        EventManager.AddEvent(new EnemySpawnEvent(typeof(Djinn), 5, myGrid, myGrid.GetRandomClearGridPos(1), new ManaPotionItem()));

        base.FinalisePickups();
    }
}
