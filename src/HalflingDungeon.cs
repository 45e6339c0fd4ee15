/// <summary>
/// Halfling dungeon that uses two region types, one choke enemy per level and its own intro and
/// loop songs. Build runs the base build and takes its enemy types from InfoCarrier. Enemy health
/// and damage toughness drop to 0.8 while StimulateEconomyQuest is incomplete, and the level is
/// then built 20 by 20 with the damp tileset.
/// </summary>
public class HalflingDungeon : DungeonBuilderBase
{
    public HalflingDungeon()
    {
        enemyLowerBound = 0.6f;
        enemyUpperBound = 0.4f;
        regionPool.Add(typeof(GlobalRegion01));
        regionPool.Add(typeof(CitySurroundsRegion01));
        chokeEnemies = 1;
        chokePerLevel = true;
        // Each song list is cleared before its Add, so it holds only the track added here.
        introSongList.Clear();
        introSongList.Add("DenIntro");
        normalSongList.Clear();
        normalSongList.Add("DenLoop");
    }

    public override void Build(GridManager _gridManager, bool _isRoot)
    {
        base.Build(_gridManager, _isRoot);
        // Cleared first, so the list holds exactly InfoCarrier's enemy types and nothing the base
        // build put there.
        enemyTypeList.Clear();
        enemyTypeList.AddRange(InfoCarrier.GetInfoCarrier().EnemyTypes);
        if (!KingdomManager.questManager.CompleteQuests.Contains(typeof(StimulateEconomyQuest)))
        {
            enemyHealthToughness = 0.8f;
            enemyDamageToughness = 0.8f;
        }
        base.BuildLevel(_gridManager, new StandardGenerator(20, 20, 2, 2, false), new DungeonDampTileset(), _isRoot);
    }

}
