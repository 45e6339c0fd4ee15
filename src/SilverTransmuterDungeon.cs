/// <summary>
/// This class is a override of the DungeonBuilderBase class.
/// The level is an open ice cave filled with pacified enemies.
/// </summary>
public class SilverTransmuterDungeon : DungeonBuilderBase
{
    public SilverTransmuterDungeon()
    {
        enemyHealthToughness = 1.0f;
        enemyDamageToughness = 1.0f;

        bossTypeList.Clear();
        bossTypeList.Add(typeof(SilverTransmuterBoss));

        // Both region pools are emptied, so no special regions are placed in this dungeon.
        regionPool.Clear();
        secretRegionPool.Clear();

        introSongList.Clear();
        introSongList.Add("TundraIntro");
        normalSongList.Clear();
        normalSongList.Add("TundraLoop");
    }

    public override void Build(GridManager _gridManager, bool _isRoot)
    {
        base.Build(_gridManager, _isRoot);
        InfoCarrier.GetInfoCarrier().IsValueDungeon = false;

        base.BuildLevel(_gridManager, new OpenAreaGenerator(20, 20, 20, 4, 6, true), new IceCaveTileset(), _isRoot);
        // The handler is added after BuildLevel, so it does not see the spawns made during the
        // build.
        EventManager.AddHandler(new SilverTransmuterHandler());
    }

    /// <summary>
    /// This override is empty, so no altars are placed.
    /// </summary>
    protected override void PlaceAltars()
    {
       
    }
}
