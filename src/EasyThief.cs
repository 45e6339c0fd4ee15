/// <summary>
/// Defines the easy thief challenge: a bandit enemy with stats set from its level, a boss with
/// fixed stats, and a dungeon built on EasyThiefGenerator with the forest tileset. The dungeon's
/// only enemy type is the bandit. It gives the player a journal item, registers EasyThiefHandler,
/// and turns off glyphs and shops. PlaceEnemies clears the boss list and queues the boss spawn at a
/// fixed cell. It also queues five ThiefTreasure spawns, each carrying an item, and flags each
/// chosen cell Occupied before handing off to the base placement.
/// </summary>
public class EasyThiefBandit : EnemyBase
{
    public EasyThiefBandit(int _level) : base(_level)
    {
        name = textManager.GetText("EnemyName_EasyThiefBandit");

        spriteNumber = 5134;
        dropItem = new ThiefCharmItem();
    }

    protected override void SetupLife()
    {
        base.SetupLife();
        // Replaces the base result with six times the level. For example, level 3 gives 18 health,
        // filled to maximum.
        HealthMax = (5 * level) + level;
        Health = HealthMax;
    }

    protected override void SetupDamage()
    {
        base.SetupDamage();

        // Overwrites the base damage with seven times the level. For example, level 3 gives 21.
        Damage = 7 * level;
    }

}

/// <summary>
/// Thief boss with a first-strike effect and fixed stats that ignore its level.
/// </summary>
public class EasyThiefBoss : EnemyBoss
{
    public EasyThiefBoss(int _level) : base(_level)
    {


        description = textManager.GetText("EnemyBossDescription_BronzeThief");
        location = textManager.GetText("EnemyBossLocation_BronzeThief");
        name = textManager.GetText("EnemyBossName_EasyThief");
        speech = textManager.GetText("EnemyBossSpeech_EasyThief");

        spriteNumber = 8199;
        dropItem = new BanditHead();

        Effects.AddEffect(typeof(FirstStrikeEffect));
    }
    protected override void SetupLife()
    {
        base.SetupLife();
        // Fixed values, so the boss has 40 health at any level.
        HealthMax = 40;
        Health = HealthMax;
    }
    protected override void SetupDamage()
    {
        base.SetupDamage();
        // Fixed damage of 100, whatever base.SetupDamage computed.
        Damage = 100;
    }
}
public class EasyThiefDungeon : DungeonBuilderBase
{
    public EasyThiefDungeon()
    {
        enemyLowerBound = 0.5f;
        enemyUpperBound = 0.9f;
        // Boss level 5, matching the level passed to the boss spawn in PlaceEnemies.
        bossLevel = 5;
        bossTypeList.Add(typeof(EasyThiefBoss));
        trophyDrops = false;
        difficultyRating = Difficulty.Easy;
        introSongList.Clear();
        introSongList.Add("JungleIntro");
        normalSongList.Clear();
        normalSongList.Add("JungleLoop");
    }

    public override void Build(GridManager _gridManager, bool _isRoot)
    {
        base.Build(_gridManager, _isRoot);

        InfoCarrier.GetInfoCarrier().IsValueDungeon = false;

        enemyTypeList.Clear();
        enemyTypeList.Add(typeof(EasyThiefBandit));
        BuildLevel(_gridManager, new EasyThiefGenerator(), new ForestTileset(), _isRoot);
        InventoryItem newItem = new ThiefJournalItem_01();
        // The journal goes to PlayerObject.GetPlayer() through an inventory event, whereas the
        // rogue dungeon targets GameManager.player.
        EventManager.AddEvent(new InventoryAddItemEvent(PlayerObject.GetPlayer(), newItem));

        EventManager.AddHandler(new EasyThiefHandler());
    }

    protected override void PlaceAltars()
    {
        return;
    }
    public override void PlaceShops()
    {
        // no code added, should not have shops
    }
    public override void SetGlyphs()
    {
        base.SetGlyphs();
        // Setting glyphNumber to zero after the base call turns off glyph placement settings for
        // this dungeon.
        glyphNumber = 0;
    }
    public override void PlaceEnemies(float _placeWeight, float _upperBound)
    {
        // Clearing the boss list leaves the base PlaceEnemies with no boss types, so the only boss
        // is the one queued here at (13,13).
        bossTypeList.Clear();
        GridPos tempPos = new GridPos(13, 13);

        // OR-ing in Occupied keeps the cell's existing flags and marks it taken before the next
        // random position is picked.
        myGrid.SetGridFlags(tempPos, myGrid.GetGridFlags(tempPos) | GridFlags.Occupied);
        EventManager.AddEvent(new EnemySpawnEvent(typeof(EasyThiefBoss), 5, myGrid, tempPos));
        tempPos = new GridPos(1, 1);
        myGrid.SetGridFlags(tempPos, myGrid.GetGridFlags(tempPos) | GridFlags.Occupied);
        // The first treasure (level 1) is fixed at (1,1) and carries a ThiefFirstStrikeGlyph. The
        // other four treasures, levels 2 to 5, go to random clear cells.
        EventManager.AddEvent(new EnemySpawnEvent(typeof(ThiefTreasure), 1, myGrid, tempPos, new ThiefFirstStrikeGlyph()));
        tempPos = myGrid.GetRandomClearGridPos();
        myGrid.SetGridFlags(tempPos, myGrid.GetGridFlags(tempPos) | GridFlags.Occupied);
        EventManager.AddEvent(new EnemySpawnEvent(typeof(ThiefTreasure), 2, myGrid, tempPos, new HealthPendantItem()));
        tempPos = myGrid.GetRandomClearGridPos();
        myGrid.SetGridFlags(tempPos, myGrid.GetGridFlags(tempPos) | GridFlags.Occupied);
        EventManager.AddEvent(new EnemySpawnEvent(typeof(ThiefTreasure), 3, myGrid, tempPos, new FireballGlyph()));



        tempPos = myGrid.GetRandomClearGridPos();
        myGrid.SetGridFlags(tempPos, myGrid.GetGridFlags(tempPos) | GridFlags.Occupied);
        EventManager.AddEvent(new EnemySpawnEvent(typeof(ThiefTreasure), 4, myGrid, tempPos, new FineSwordItem()));
        tempPos = myGrid.GetRandomClearGridPos();
        myGrid.SetGridFlags(tempPos, myGrid.GetGridFlags(tempPos) | GridFlags.Occupied);
        EventManager.AddEvent(new EnemySpawnEvent(typeof(ThiefTreasure), 5, myGrid, tempPos, new SwapGlyph()));

        // The base placement runs last, after the boss and all five treasure cells have been
        // flagged Occupied.
        base.PlaceEnemies(_placeWeight, _upperBound);
    }
}
