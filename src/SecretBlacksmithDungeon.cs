/// <summary>
/// Treasure room on the necro tileset that places one each of four fixed items at cells (1,1),
/// (3,1), (1,3) and (3,3).
/// </summary>
public class SecretBlacksmithDungeon : DungeonBuilderBase {
    public SecretBlacksmithDungeon() {
    }
    public override void Build(GridManager _gridManager, bool _isRoot) {
        base.BuildLevel(_gridManager, new TreasureRoomGenerator(), new NecroTileset(), _isRoot);
    }
    protected override void FinalisePickups() {
        TextManager.getTextManager();
        AddItemEvent(typeof(ItemSpawnEvent), new object[]{MakeTypeChooser(typeof(SwordItem))}, new GridPos(1, 1));
        AddItemEvent(typeof(ItemSpawnEvent), new object[]{MakeTypeChooser(typeof(ShieldItem))}, new GridPos(3, 1));
        AddItemEvent(typeof(ItemSpawnEvent), new object[]{MakeTypeChooser(typeof(BadgeOfPerseveranceItem))}, new GridPos(1, 3));
        AddItemEvent(typeof(ItemSpawnEvent), new object[]{MakeTypeChooser(typeof(BearMaceItem))}, new GridPos(3, 3));
        // All four items are queued before the base pickup step runs.
        base.FinalisePickups();
    }
}
