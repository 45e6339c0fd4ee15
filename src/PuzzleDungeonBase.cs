/// <summary>
/// A hand-made puzzle level: no random enemies, boss, gods or pickups. Subclasses build their
/// level in Build and place every spawn themselves in FinalisePickups.
/// </summary>
public class PuzzleDungeonBase : DungeonBuilderBase
{
    public PuzzleDungeonBase()
        : base()
    {
    }

    public override void Build(GridManager _gridManager, bool _isRoot)
    {
        enemyTypeList.Clear();
        bossTypeList.Clear();
        godTypeList.Clear();
    }

    public override void PopulatePickups()
    {
        itemList.Clear();
    }
}
