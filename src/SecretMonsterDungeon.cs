/// <summary>
/// Treasure room on the necro tileset whose pickup stage instead spawns eight enemies, one of each
/// type. They fill the ring of cells around (2,2) and leave (2,2) itself empty.
/// </summary>
public class SecretMonsterDungeon : DungeonBuilderBase {
    public SecretMonsterDungeon() {
    }
    public override void Build(GridManager _gridManager, bool _isRoot) {
        base.BuildLevel(_gridManager, new TreasureRoomGenerator(), new NecroTileset(), _isRoot);
    }
    protected override void FinalisePickups() {
        TextManager.getTextManager();
        // Each spawn requests a count of 1 at its cell and passes null as the last argument. All
        // eight are queued before the base FinalisePickups runs.
        EventManager.AddEvent(new EnemySpawnEvent(typeof(Zombie), 1, myGrid, new GridPos(1, 1), null));
        EventManager.AddEvent(new EnemySpawnEvent(typeof(Goblin), 1, myGrid, new GridPos(2, 1), null));
        EventManager.AddEvent(new EnemySpawnEvent(typeof(DragonSpawn), 1, myGrid, new GridPos(3, 1), null));
        EventManager.AddEvent(new EnemySpawnEvent(typeof(MeatMan), 1, myGrid, new GridPos(1, 2), null));
        EventManager.AddEvent(new EnemySpawnEvent(typeof(GooBlob), 1, myGrid, new GridPos(3, 2), null));
        EventManager.AddEvent(new EnemySpawnEvent(typeof(Wraith), 1, myGrid, new GridPos(1, 3), null));
        EventManager.AddEvent(new EnemySpawnEvent(typeof(Goat), 1, myGrid, new GridPos(2, 3), null));
        EventManager.AddEvent(new EnemySpawnEvent(typeof(Warlock), 1, myGrid, new GridPos(3, 3), null));
        base.FinalisePickups();
    }
}
