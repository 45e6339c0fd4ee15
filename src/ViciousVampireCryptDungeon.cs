/// <summary>
/// Configures the vicious vampire crypt: enemies at 1.4 times health and damage, three regions, the
/// vicious vampire boss and tundra music. Build then sets seven enemy entries, builds a symmetric
/// level with the necro tileset and registers a VampireCryptHandler.
/// </summary>
public class ViciousVampireCryptDungeon : DungeonBuilderBase
{
    public ViciousVampireCryptDungeon()
    {
        enemyLowerBound = 0.6f;
        enemyUpperBound = 0.5f;
        enemyHealthToughness = 1.4f;
        enemyDamageToughness = 1.4f;

        regionPool.Add(typeof(GlobalRegion01));
        regionPool.Add(typeof(TundraRegion01));
        regionPool.Add(typeof(TundraRegion02));

        bossTypeList.Add(typeof(ViciousVampireBoss));

        difficultyRating = Difficulty.Vicious;

        introSongList.Clear();
        introSongList.Add("TundraIntro");

        normalSongList.Clear();
        normalSongList.Add("TundraLoop");
    }

    public override void Build(GridManager _gridManager, bool _isRoot)
    {
        base.Build(_gridManager, _isRoot);

        // Cleared after base.Build, so these entries replace the base list.
        enemyTypeList.Clear();
        // Vampire appears twice, so it holds two of the seven entries.
        enemyTypeList.Add(typeof(Vampire));
        enemyTypeList.Add(typeof(Vampire));
        enemyTypeList.Add(typeof(Wraith));
        enemyTypeList.Add(typeof(Golem));
        enemyTypeList.Add(typeof(AnimatedArmour));
        enemyTypeList.Add(typeof(Warlock));
        enemyTypeList.Add(typeof(Imp));

        BuildLevel(_gridManager, new SymmetryGenerator(20, 20, 4, 4, false, false), new NecroTileset(), _isRoot);

        // Registered after BuildLevel, and again on each Build call.
        EventManager.AddHandler(new VampireCryptHandler());

    }

}
