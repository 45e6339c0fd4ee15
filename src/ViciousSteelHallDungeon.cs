/// <summary>
/// Configures the vicious steel hall: enemies at 1.4 times health and damage, three regions in the
/// pool, two possible bosses and its own intro and loop music. Build then replaces the enemy list,
/// trims it and lays out a symmetric level with the necro tileset.
/// </summary>
public class ViciousSteelHallDungeon : DungeonBuilderBase
{
    public ViciousSteelHallDungeon()
    {
        enemyLowerBound = 0.6f;
        enemyUpperBound = 0.5f;
        enemyHealthToughness = 1.4f;
        enemyDamageToughness = 1.4f;

        regionPool.Add(typeof(GlobalRegion01));
        regionPool.Add(typeof(TundraRegion01));
        regionPool.Add(typeof(TundraRegion02));

        bossTypeList.Add(typeof(ViciousAniArmourBoss));
        bossTypeList.Add(typeof(ViciousVampireBoss));

        difficultyRating = Difficulty.Vicious;

        introSongList.Clear();
        introSongList.Add("CreeplightIntro");

        normalSongList.Clear();
        normalSongList.Add("CreeplightLoop");

    }

    public override void Build(GridManager _gridManager, bool _isRoot)
    {
        base.Build(_gridManager, _isRoot);

        // The list is cleared after base.Build, so these five types replace whatever the base set.
        enemyTypeList.Clear();
        enemyTypeList.Add(typeof(Wraith));
        enemyTypeList.Add(typeof(IllusionNaga));
        enemyTypeList.Add(typeof(SteelGolem));
        enemyTypeList.Add(typeof(AnimatedArmour));
        enemyTypeList.Add(typeof(Warlock));

        // Runs after the list is filled, so the trimming works on these five types, and before
        // BuildLevel.
        TrimEnemiesSelectively();

        // The root flag is passed through unchanged.
        BuildLevel(_gridManager, new SymmetryGenerator(20, 20, 4, 4, false, false), new NecroTileset(), _isRoot);


    }


    protected override void FinalisePickups()
    {
        base.FinalisePickups();
    }


}
