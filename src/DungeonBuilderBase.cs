/*
 * Builds one dungeon level and, through its child builders, the levels linked to it by stairs.
 * BuildLevel runs the steps in order: it creates a GridLevel, runs the generator, places the
 * player and measures walking distance from the start. It then places enemies, queues pickups and
 * altars, picks region sub-dungeons, builds each child and queues stair events between the two
 * grids. Most inputs come from the InfoCarrier singleton, and the results mostly go out as events
 * through EventManager. The pickups gathered in itemList are only sent out later, when
 * PlacePickups is called. Subclasses change the defaults set in the constructor and override the
 * virtual steps.
 */
using UnityEngine;
using System.Collections.Generic;
using System;
using System.Reflection;

public class DungeonBuilderBase {

    /// <summary>
    /// Stored by BuildLevel and passed on to each child's Build.
    /// </summary>
    protected GridManager gridManager;
    /// <summary>
    /// A position whose x is negative is treated as "no position". BuildLevel keeps retrying until
    /// x is non-negative. For a child, x of -1 makes the stairs land on a random clear cell.
    /// </summary>
    protected GridPos playerPos;
    /// <summary>
    /// Set from FindGridBlockDistances, so it is one more than the largest step count reached from
    /// the player start. PlaceEnemies uses it to spread enemy tiers by depth.
    /// </summary>
    protected int maxDistance;
    /// <summary>
    /// BuildLevel reads this on each child to decide how many stair events join the child to this
    /// level.
    /// </summary>
    protected int numStairs;

    protected GridLevel myGrid;

    /// <summary>
    /// Children are built after this level's own content. A secret child is inserted at index 0, so
    /// it is built before the others.
    /// </summary>
    protected List<DungeonBuilderBase> childDungeons;
   
    /// <summary>
    /// Played after the intro track ends. It is played directly when introSongList is empty.
    /// </summary>
    protected List<string> normalSongList;
    protected List<string> bossSongList;
    protected List<string> introSongList;

    /// <summary>
    /// RegionBase types, each created through reflection. Each type needs a public constructor that
    /// takes no arguments.
    /// </summary>
    protected List<Type> regionPool;
    /// <summary>
    /// Build fills this only when regionPool already has entries.
    /// </summary>
    protected List<Type> secretRegionPool;

    protected List<Type> enemyTypeList;
    protected List<Type> bossTypeList;
    protected List<Type> godTypeList;
    /// <summary>
    /// Number of enemy tiers. PlaceEnemies spawns tiers 1 to bossLevel-1 and gives bosses tier
    /// bossLevel.
    /// </summary>
    protected int bossLevel;

    /// <summary>
    /// Spawn events waiting to be sent. PopulatePickups clears the list, so anything added before
    /// it runs is lost.
    /// </summary>
    protected List<SpawnPickupEventBase> itemList;

    //glyph-specific stuff
    protected List<Type> glyphPool;
    /// <summary>
    /// Filled only on the root level, by PlaceShops.
    /// </summary>
    protected Chooser shopItemChooser;
    /// <summary>
    /// Created in PopulatePickups, and only when glyphNumber is above zero.
    /// </summary>
    protected Chooser glyphChooser;
    /// <summary>
    /// Stays 0 unless SetGlyphs or a subclass sets it. At 0, PopulatePickups adds no glyph pickups.
    /// </summary>
    protected int glyphNumber;
    protected int glyphPriority;
    protected bool glyphWeighting;
    protected int glyphValue;

    /// <summary>
    /// Passed by BuildLevel as the _placeWeight of PlaceEnemies, which scales how deep each tier
    /// starts.
    /// </summary>
    protected float enemyLowerBound;
    /// <summary>
    /// Passed as the _upperBound of PlaceEnemies. It is the fraction of maxDistance that an enemy
    /// may sit beyond its tier's start depth.
    /// </summary>
    protected float enemyUpperBound;
    /// <summary>
    /// Copied onto the GridLevel in BuildLevel.
    /// </summary>
    protected float enemyHealthToughness;
    protected float enemyDamageToughness;

    /// <summary>
    /// PlacePickups only pushes this to the EnemySpawnHandler when it is false on the root level.
    /// </summary>
    protected bool trophyDrops;
    protected bool isRoot;
    protected bool randomDraw;
    protected bool hideCompletion;
    protected bool allowClassBonus;
    protected bool isSecret;

    /// <summary>
    /// Caps how many enemies, counted per tier or across tiers (see chokePerLevel), may search for
    /// a choke point.
    /// </summary>
    protected int chokeEnemies;

    /// <summary>
    /// When true, the choke count restarts at each tier.
    /// </summary>
    protected bool chokePerLevel;

    protected Difficulty difficultyRating;

    protected bool addRandom;

    //visual stuff
    protected string wallSprite;
    protected string floorSprite;
    protected string waterSprite;

    /// <summary>
    /// An x of -1 here makes BuildLevel choose the stair start in the parent grid at random.
    /// </summary>
    protected GridPos sourcePos = new GridPos();

    protected Type forceQuest;

    /// <summary>
    /// Sets defaults that subclass constructors can override before Build or BuildLevel runs.
    /// </summary>
    public DungeonBuilderBase() {
        enemyTypeList = new List<Type>();
        bossTypeList = new List<Type>();
        godTypeList = new List<Type>();
        bossLevel = 10;
        itemList = new List<SpawnPickupEventBase>();
        regionPool = new List<Type>();
        secretRegionPool = new List<Type>();
        childDungeons = new List<DungeonBuilderBase>();
        introSongList = new List<string>();
        normalSongList = new List<string>();

        introSongList.Clear();
        normalSongList.Clear();
        // The integer overload of Random.Range leaves out the upper bound, so 0 to 3 each pick one
        // intro and loop pair.
        switch (UnityEngine.Random.Range(0, 4)) {
            case 0: introSongList.Add("DesertIntro"); normalSongList.Add("DesertLoop"); break;
            case 1: introSongList.Add("JungleIntro"); normalSongList.Add("JungleLoop"); break;
            case 2: introSongList.Add("TundraIntro"); normalSongList.Add("TundraLoop"); break;
            case 3: introSongList.Add("SwampIntro"); normalSongList.Add("SwampLoop"); break;
        }

        bossSongList = new List<string>();
        bossSongList.Add("DungeonTest_02");

        enemyLowerBound = 0.5f;
        enemyUpperBound = 1.0f;
        enemyDamageToughness = 1f;
        enemyHealthToughness = 1f;

        difficultyRating = Difficulty.Normal;
        
        randomDraw = false;
        hideCompletion = false;
        allowClassBonus = true;
        addRandom = false;
        trophyDrops = true;
        isSecret = false;
        // A tier places at most 10 enemies, and chokePerLevel resets the count each tier, so 999
        // is never reached with these defaults.
        chokeEnemies = 999;
        chokePerLevel = true;

        glyphWeighting = false;
        glyphValue = 100;

        numStairs = 1;

    }

    public GridPos PlayerPos {
        get { return playerPos; }
    }

    public GridLevel MyGrid {
        get { return myGrid; }
    }

    public bool IsRoot {
        get { return isRoot; }
    }

    public bool RandomDraw {
        get { return randomDraw; }
    }

    public bool HideCompletion {
        get { return hideCompletion; }
    }

    public bool AllowClassBonus {
        get { return allowClassBonus; }
    }

    public bool AddRandom {
        get { return addRandom; }
    }

    public List<string> NormalSongList {
        get { return normalSongList; }
    }

    public List<string> BossSongList {
        get { return bossSongList; }
    }

    public List<DungeonBuilderBase> ChildDungeons {
        get { return childDungeons; }
        set { childDungeons = value; }
    }

    public List<SpawnPickupEventBase> ItemList {
        get { return itemList; }
        set { itemList = value; }
    }

    public float EnemyHealthToughness {
        get { return enemyHealthToughness; }
    }

    public float EnemyDamageToughness {
        get { return enemyDamageToughness; }
    }

    public float EnemyLowerBound {
        get { return enemyLowerBound; }
    }

    public float EnemyUpperBound {
        get { return enemyUpperBound; }
    }

    public int MaxDistance {
        get { return maxDistance; }
    }

    public int BossLevel {
        get { return bossLevel; }
    }

    public Difficulty DifficultyRating {
        get { return difficultyRating; }
    }

    public List<Type> BossTypeList
    {
        get { return bossTypeList; }
    }

    public List<Type> GodTypeList
    {
        get { return godTypeList; }
    }

    public List<Type> RegionPool
    {
        get { return regionPool; }
    }

    public Chooser ShopItemChooser {
        get { return shopItemChooser; }
    }

    public Chooser GlyphChooser {
        get { return glyphChooser; }
    }

    public int GlyphNumber {
        get { return glyphNumber; }
        set { glyphNumber = value; }
    }

    public bool GlyphWeighting {
        get { return glyphWeighting; }
    }

    public bool TrophyDrops {
        get { return trophyDrops; }
    }

    public int NumStairs {
        get { return numStairs; }
        set { numStairs = value; }
    }

    public Type ForceQuest {
        get { return forceQuest; }
    }

    public bool IsSecret {
        get { return isSecret; }
    }

    /// <summary>
    /// Starts from nine base glyphs and adds the glyph types of every kingdom building, so a type
    /// may appear more than once. The count is 5 by default, 6 with GlyphMagnet_Extra and 4 with
    /// GlyphMagnet_Defend. If both magnets are present, the one later in Preparations wins.
    /// </summary>
    public virtual void SetGlyphs() {
        glyphPool = new List<Type>() { typeof(FireballGlyph), typeof(SummonGlyph), typeof(FirstStrikeGlyph), typeof(MightGlyph), typeof(PetrifyGlyph), typeof(WallBlastGlyph), typeof(KnockBackGlyph), typeof(RevealGlyph), typeof(SwapGlyph)};
        foreach(BuildingBase b in KingdomManager.kingdom.Buildings) {
            glyphPool.AddRange(b.GlyphTypes);
        }
        glyphPriority = 0;
        glyphNumber = 5;

        foreach (BuildingSlot r in InfoCarrier.GetInfoCarrier().Preparations) {
            if (r.GetType() == typeof(GlyphMagnet_Extra)) {
                glyphNumber = 6;
            }
            if (r.GetType() == typeof(GlyphMagnet_Defend)) {
                glyphNumber = 4;
            }
        }
    }

    /// <summary>
    /// Appends the run's enemy and god types, so each call adds them again. A random boss is drawn
    /// only when no boss was set beforehand. BuildLevel calls this on each child with _isRoot
    /// false.
    /// </summary>
    public virtual void Build(GridManager gridManager, bool _isRoot) {
        enemyTypeList.AddRange(InfoCarrier.GetInfoCarrier().EnemyTypes);
        if (bossTypeList.Count == 0) {
            int indx = UnityEngine.Random.Range(0, InfoCarrier.GetInfoCarrier().BossTypes.Count);
            bossTypeList.Add(InfoCarrier.GetInfoCarrier().BossTypes[indx]);
        }
        godTypeList.AddRange(InfoCarrier.GetInfoCarrier().GodTypes);

        // Secret regions are only offered to levels that have a normal region pool. The second one
        // also requires secrets to be enabled.
        if (regionPool.Count > 0) {
            secretRegionPool.Add(typeof(GlobalSecretRegion02));
            if (InfoCarrier.GetInfoCarrier().SecretsEnabled) {
                secretRegionPool.Add(typeof(GlobalSecretRegion01));
            }
        }

    }

    /// <summary>
    /// Order matters: distances must exist before enemies are placed, and pickups must be populated
    /// before altars are added to itemList. Region children must be chosen before the child loop
    /// builds them.
    /// </summary>
    public virtual void BuildLevel(GridManager _gridManager, GeneratorBase _generator, Tileset _dungeonTileset, bool _isRoot) {
        isRoot = _isRoot;
        gridManager = _gridManager;

        GeneratorBase generator = _generator;

        // The grid takes its size from the generator.
        myGrid = GridLevel.CreateNew(generator.xBlocks, generator.yBlocks, isRoot);
        myGrid.enemyDamageToughness = enemyDamageToughness;
        myGrid.enemyHealthToughness = enemyHealthToughness;
        gridManager.AddGridLevel(myGrid);

        // A negative x in the returned position marks a failed generation, which the loop below
        // retries.
        playerPos = generator.Generate(myGrid);
        if (_isRoot) {
            gridManager.RootDungeon = this;
            // PlacePlayer only handles an x of exactly -1. It also queues the player move and the
            // starting gold.
            playerPos = PlacePlayer(playerPos);
            InfoCarrier.GetInfoCarrier().PuzzleTries++;
        }
        //check if generation has failed
        while(playerPos.x < 0) {
            playerPos = myGrid.GetRandomClearGridPos(2);
            if (playerPos.x < 0) {
                playerPos = generator.Generate(myGrid);
            }
            
        }

        // FindGridBlockDistances writes PlacementLevel on every reachable cell, and PlaceEnemies
        // reads those values.
        maxDistance = FindGridBlockDistances(playerPos);

        PlaceEnemies(enemyLowerBound, enemyUpperBound);

        // PopulatePickups empties itemList. Running it before PlaceAltars keeps the altars in the
        // list.
        if (isRoot) {
            PopulatePickups();
        }
        // This event and ItemPlacementEvent carry this builder and surround the altar step.
        EventManager.AddEvent(new ItemGenerationEvent(this));

        PlaceAltars();

        EventManager.AddEvent(new ItemPlacementEvent(this));

        if (_isRoot) {

            // PickRegionDungeon appends its child and the secret one is put first, so the secret
            // child is built first.
            PickRegionDungeon();
            PickSecretRegionDungeon();

            // Each preparation slot gets this builder and may change it before the children are
            // built.
            foreach (BuildingSlot s in InfoCarrier.GetInfoCarrier().Preparations) {
                s.SubdungeonGeneration(this);
            }
        }

        VisualiseGrid(_dungeonTileset);

        // Relies on child.myGrid existing once child.Build returns, because both stair ends are
        // read from or written into that grid.
        foreach (DungeonBuilderBase child in childDungeons) {
            child.Build(gridManager, false);
            for (int i = 0; i < child.NumStairs; i++) {
                GridPos startPos = child.sourcePos;
                GridPos destPos = child.playerPos;
                if (destPos.x == -1) {
                    // The child gave no start position, so its stairs land on a random clear cell.
                    destPos = child.myGrid.GetRandomClearGridPos();
                }
                child.myGrid.SetOccupied(destPos);
                if (startPos.x == -1) {
                    // Draws 10 random clear cells and takes the first one without the Flyable
                    // flag. If all 10 are flyable it falls back to one more random draw.
                    List<GridPos> posList = new List<GridPos>();
                    for (int k = 0; k < 10; k++) {
                        posList.Add(myGrid.GetRandomClearGridPos());
                    }
                    bool valid = false;
                    for(int k = 0; k < 10; k++) {
                        if ((myGrid.GetGridFlags(posList[k]) & GridFlags.Flyable) == 0) {
                            valid = true;
                            startPos = posList[k];
                            break;
                        }
                    }
                    if (!valid) {
                        startPos = myGrid.GetRandomClearGridPos();
                    }
                   
                }
                // Both stair ends are marked occupied so later random placements skip them.
                myGrid.SetOccupied(startPos);
                EventManager.AddEvent(new DungeonStairsSpawnEvent(myGrid, startPos, child.myGrid, destPos, child.IsSecret));
                // Reveals the destination cell and its eight neighbours in the child grid.
                RevealNineByNine(child.myGrid, destPos);
            }
        }

        // Runs after the child loop, so this level ends up current even if a child made its own
        // grid current.
        gridManager.SetCurrentGrid(myGrid);

        EventManager.AddEvent(new PlayerFullRegenEvent(GameManager.player, false));

        if (InfoCarrier.GetInfoCarrier().IsPuzzleDungeon) {
            EventManager.AddHandler(new BasePuzzleHandler());
        }
        BeginMusic();

    }

    /// <summary>
    /// Music starts only on a root level that is not a puzzle dungeon. With an intro, the same
    /// start sequence also queues a switch to the normal loop when the track ends.
    /// </summary>
    protected virtual void BeginMusic() {
        if (isRoot) {
            if (!InfoCarrier.GetInfoCarrier().IsPuzzleDungeon) {
                if (introSongList.Count > 0) {
                    EventManager.AddEvent(new MusicDestroyTracksEvent(2));
                    EventManager.AddEvent(new MusicLoadTracksEvent(introSongList));
                    EventManager.AddEvent(new MusicStartTracksEvent(0));
                    EventManager.AddEvent(new MusicSlideVolumeEvent(0, 1, 2));
                    EventManager.AddEvent(new MusicSwitchTracksAtEndEvent(normalSongList));
                } else {
                    EventManager.AddEvent(new MusicDestroyTracksEvent(2));
                    EventManager.AddEvent(new MusicLoadTracksEvent(normalSongList));
                    EventManager.AddEvent(new MusicStartTracksEvent(0));
                    EventManager.AddEvent(new MusicSlideVolumeEvent(0, 1, 2));
                }
            }
        }
    }

    /// <summary>
    /// Every secret region type is created, and matching quest set pieces are added to its
    /// sub-dungeon list. Each region with at least one sub-dungeon goes into the draw list
    /// Frequency times. For example, region A with Frequency 3 and B with Frequency 1 gives A a
    /// 3-in-4 chance. One sub-dungeon of the chosen region becomes a secret child at the front of
    /// ChildDungeons.
    /// </summary>
    protected void PickSecretRegionDungeon() {
        if(secretRegionPool.Count <= 0) {
            return;
        }
        List<RegionBase> curRegionList = new List<RegionBase>();
        List<Type> regionChooserList = new List<Type>();
        foreach (Type type in secretRegionPool) {
            ConstructorInfo[] info = type.GetConstructors();
            RegionBase instance = (RegionBase)info[0].Invoke(new object[0]);
            curRegionList.Add(instance);

            foreach (QuestBase q in InfoCarrier.GetInfoCarrier().QuestData) {
                // A quest counts only when it is active and not complete, has a set piece and
                // targets this region type, and when the chosen class is not ClassGoatMan.
                if (!q.Complete && InfoCarrier.GetInfoCarrier().ClassChoice != typeof(ClassGoatMan) && q.Active && q.SetPiece != null && q.RegionType == instance.GetType()) {
                    // A quest tied to this builder's own type is not offered again here.
                    if (q.Dungeon == null || q.Dungeon != this.GetType()) {
                        instance.SubDungeonList.Add(q.SetPiece);
                    }
                }
            }

            if(instance.SubDungeonList.Count > 0) {
                for(int i = 0; i < instance.Frequency; i++) {
                    regionChooserList.Add(instance.GetType());
                }
            }

        }
        if (regionChooserList.Count <= 0) {
            return;
        }
        int regionIndx = UnityEngine.Random.Range(0, regionChooserList.Count);
        foreach (RegionBase r in curRegionList) {
            if (r.GetType() == regionChooserList[regionIndx]) {
                int indx = UnityEngine.Random.Range(0, r.SubDungeonList.Count);
                Type subDungeonType = r.SubDungeonList[indx];
                DungeonBuilderBase d = (DungeonBuilderBase)InstanceBuilder.Build(subDungeonType);
                GridPos sourcePos = new GridPos();
                
                    // The secret stairs must sit in a cell surrounded by walls. An x of -1 means
                    // none was found, and then no secret child is added.
                    sourcePos = myGrid.GetWallSurroundedPos();

                    if (sourcePos.x > -1) {
                    d.sourcePos = sourcePos;
                    }
                
                if (sourcePos.x <= -1) {
                    // issue generating stairway
                    return;
                }
                // Opens the chosen wall cell so the stairs can be reached.
                myGrid.SetGridFlags(sourcePos, GridFlags.Passable);
                d.isSecret = true;
                ChildDungeons.Insert(0, d);
                break;
            }
            
        }

    }

    /// <summary>
    /// Works like PickSecretRegionDungeon, with three differences: it also records the matching
    /// quests in the region's QuestList, adds the child at the end, and needs no wall cell.
    /// </summary>
    protected void PickRegionDungeon() {
        if (regionPool.Count <= 0) {
            return;
        }
        List<RegionBase> curRegionList = new List<RegionBase>();
        List<Type> regionChooserList = new List<Type>();
        foreach (Type type in regionPool) {
            ConstructorInfo[] info = type.GetConstructors();
            RegionBase instance = (RegionBase)info[0].Invoke(new object[0]);
            curRegionList.Add(instance);

            foreach (QuestBase q in InfoCarrier.GetInfoCarrier().QuestData) {
                if (!q.Complete && InfoCarrier.GetInfoCarrier().ClassChoice != typeof(ClassGoatMan) && q.Active && q.SetPiece != null && q.RegionType == instance.GetType()) {
                    if (q.Dungeon == null || q.Dungeon != this.GetType()) {
                        instance.SubDungeonList.Add(q.SetPiece);
                        instance.QuestList.Add(q);
                    }
                }
            }

            if(instance.SubDungeonList.Count > 0) {
                for(int i = 0; i < instance.Frequency; i++) {
                    regionChooserList.Add(instance.GetType());
                }
            }

        }

        if (regionChooserList.Count <= 0) {
            return;
        }
        int regionIndx = UnityEngine.Random.Range(0, regionChooserList.Count);
        foreach (RegionBase r in curRegionList) {
            if (r.GetType() == regionChooserList[regionIndx]) {
                int indx = UnityEngine.Random.Range(0, r.SubDungeonList.Count);
                Type subDungeonType = r.SubDungeonList[indx];
                DungeonBuilderBase d = (DungeonBuilderBase)InstanceBuilder.Build(subDungeonType);
                GridPos sourcePos = new GridPos();
                // A new GridPos is tested here, so the child keeps its own sourcePos unless that
                // new value has a non-negative x.
                if (sourcePos.x > -1) {
                    d.sourcePos = sourcePos;
                }
                ChildDungeons.Add(d);
                break;
            }
            
        }

    }

    /// <summary>
    /// Covers the 3 by 3 block centred on _pos and skips cells outside the grid, so edge and corner
    /// positions reveal fewer cells.
    /// </summary>
    protected void RevealNineByNine(GridLevel _grid, GridPos _pos) {
        for(int x = _pos.x - 1; x <= _pos.x + 1; x++) {
            for(int y = _pos.y - 1; y <= _pos.y + 1; y++) {
                if (!_grid.InBounds(new GridPos(x, y))) {
                    continue;
                }
                _grid.RevealGrid(x, y);
            }
        }
    }

    protected void RevealGrid() {
        for(int i = 0; i < myGrid.xBlocks; i++) {
            for(int j = 0; j < myGrid.yBlocks; j++) {
                myGrid.RevealGrid(i, j);
            }
        }
    }

    /// <summary>
    /// Root only. The altar limit starts at 1 and gains 1 for more than 3 gods, 1 for more than 7
    /// and 1 for each Church_Conjunction slot. It is then capped by the god count. For example, 5
    /// gods and one Conjunction gives a limit of 3, so 3 altars.
    /// </summary>
    protected virtual void PlaceAltars() {
        if(isRoot) {
            
            int limit = 1;

            if(godTypeList.Count > 3) {
                limit += 1;
            }
            if (godTypeList.Count > 7) {
                limit += 1;
            }

            foreach (BuildingSlot s in InfoCarrier.GetInfoCarrier().Preparations) {
                if (s.GetType() == typeof(Church_Conjunction)) {
                    limit += 1;
                }
            }

            List<GridPos> posList = new List<GridPos>();
            List<Type> preGodList = new List<Type>();
            preGodList.AddRange(godTypeList);
            for (int i = 0; i < Mathf.Min(limit, godTypeList.Count); i++) {

                GridPos g = new GridPos();

                bool loop = false;
                // Here loop becomes true when a candidate is accepted. A candidate is rejected if
                // it is within 3 cells on both axes of an earlier altar or of the player start.
                while (!loop) {
                    g = myGrid.GetRandomClearGridPos();
                    loop = true;
                    foreach (GridPos p in posList) {
                        if (Mathf.Abs(g.x - p.x) < 4 && Mathf.Abs(g.y - p.y) < 4) {
                            loop = false;
                        }
                    }

                    if (Mathf.Abs(g.x - playerPos.x) < 4 && Mathf.Abs(g.y - playerPos.y) < 4) {
                        loop = false;
                    }
                }
                posList.Add(g);
                // Gods are drawn without replacement, so no two altars share a god.
                int indx = UnityEngine.Random.Range(0, preGodList.Count);
                List<Type> chooserList = new List<Type> ();
                chooserList.Add(preGodList[indx]);
                preGodList.RemoveAt(indx);
                // The chosen cell goes to the event as its GridPos, and the single-entry Chooser
                // resolves to this god inside AddItemEvent.
                AddItemEvent(typeof(AltarSpawnEvent), new object[] {new Chooser (chooserList.ToArray(), false) }, g);

                
            }
        }
    }

    /// <summary>
    /// Moves the listed potion types from the shop pool into PotionItemTypes. The ToArray copy lets
    /// the loop run while the list is changed below. On the root level it then queues regular and
    /// potion shop spawns.
    /// </summary>
    public virtual void PlaceShops() {
        if(InfoCarrier.GetInfoCarrier().ShopItemTypes.Count > 0) {
            foreach (Type item in InfoCarrier.GetInfoCarrier().ShopItemTypes.ToArray()) {
                if (item == (typeof(HealthPotionItem)) || item == typeof(ManaPotionItem) || item == typeof(AntidotePotionItem) || item == typeof(ManaFortitudePotionItem) || item == typeof(ReflexPotionItem) || item == typeof(StrengthPotionItem) || item == typeof(CrushingPotionItem) || item == typeof(DodgePotionItem) || item == typeof(DamageToManaPotionItem)) {
                    InfoCarrier.GetInfoCarrier().PotionItemTypes.Add(item);
                }
            }
        }
        if(InfoCarrier.GetInfoCarrier().PotionItemTypes.Count > 0) {
            foreach (Type item in InfoCarrier.GetInfoCarrier().PotionItemTypes) {
                InfoCarrier.GetInfoCarrier().ShopItemTypes.Remove(item);
            }
        }
        // Records a stat, with the potion count, dungeon type, quest names and whether
        // Bazaar_Apothecary is prepared, when WitchQuest01 is complete and two or fewer potion
        // types remain.
        if(GameManager.questManager.CompleteQuests.Contains(typeof(WitchQuest01)) && InfoCarrier.GetInfoCarrier().PotionItemTypes.Count <= 2) {
            string data = "Potions:" + InfoCarrier.GetInfoCarrier().PotionItemTypes.Count + " | Dungeon:" + this.GetType().ToString() + " | Active Quests:";
            foreach(QuestBase q in InfoCarrier.GetInfoCarrier().QuestData) {
                data += q.Name + ",";
            }
            data += " | Apothecary_Prep:";
            bool apo = false;
            foreach(BuildingSlot b in InfoCarrier.GetInfoCarrier().Preparations) {
                if(b.GetType() == typeof(Bazaar_Apothecary)) {
                    apo = true;
                }
            }
            data += apo.ToString();
            EventManager.AddEvent(new SaveStatEvent("Potions are low", data, InfoCarrier.GetInfoCarrier().RunGuid));
        }
        if (isRoot) {
            
            // Starts as an empty Chooser. AddItemEvent drops events whose chooser is empty, so
            // with no shop types no shop is spawned.
            shopItemChooser = new Chooser();
            

            if (InfoCarrier.GetInfoCarrier().ShopItemTypes.Count > 0) {
                List<Type> containerTypes = new List<Type>();
                foreach (BuildingSlot s in InfoCarrier.GetInfoCarrier().Preparations) {
                    if (s.GetType() == typeof(LockerSlot) || s.GetType() == typeof(BackpackSlot)) {
                        if(s.Item != null) {
                            containerTypes.Add(s.Item.GetType());
                        }
                    }
                }
                // A type leaves the shop pool only when the player holds an item of that type and
                // a Locker or Backpack slot holds an item of the same type.
                foreach (InventoryItem i in GameManager.player.Inventory.GetAllItems()) {
                    if (containerTypes.Contains(i.GetType()) && InfoCarrier.GetInfoCarrier().ShopItemTypes.Contains(i.GetType())) {
                        InfoCarrier.GetInfoCarrier().ShopItemTypes.Remove(i.GetType());
                        Debug.Log("Locker item removed from pool");
                    }
                }

                Type[] types = InfoCarrier.GetInfoCarrier().ShopItemTypes.ToArray();
                shopItemChooser = new ProbabilityChooser(types, false);
            }

            // The shop count is capped by the number of distinct types. For example, ShopCount 4
            // with 2 types gives 2 shops.
            int spawn = InfoCarrier.GetInfoCarrier().ShopCount;
            if (spawn > InfoCarrier.GetInfoCarrier().ShopItemTypes.Count) {
                spawn = InfoCarrier.GetInfoCarrier().ShopItemTypes.Count;
            }
            AddMultipleItemEvents(spawn, typeof(ShopSpawnEvent), new object[] { shopItemChooser });

            // One potion shop, plus one per Bazaar_Apothecary slot, plus one more per such slot
            // when there are at least 3 potion types. One apothecary with 3 types gives 3 potion
            // shops.
            if(InfoCarrier.GetInfoCarrier().ShopItemTypes.Count > 0 && InfoCarrier.GetInfoCarrier().PotionItemTypes.Count > 0) {
                AddItemEvent(typeof(PotionShopSpawnEvent), new object[] { });
                foreach (BuildingSlot s in InfoCarrier.GetInfoCarrier().Preparations) {
                    if(s.GetType() == typeof(Bazaar_Apothecary)) {
                        AddItemEvent(typeof(PotionShopSpawnEvent), new object[] { });
                        if (InfoCarrier.GetInfoCarrier().PotionItemTypes.Count >= 3) {
                            AddItemEvent(typeof(PotionShopSpawnEvent), new object[] { });
                        }
                    }
                }
            }
        }
    }

    /// <summary>
    /// Labels cells in rings of walking steps through passable neighbours, including diagonals. It
    /// needs every unreached cell to hold PlacementLevel -1. Each pass scans the whole grid for
    /// cells at level n and gives their unlabelled neighbours n+1. It returns one more than the
    /// deepest level: a start with one passable neighbour returns 2.
    /// </summary>
    public virtual int FindGridBlockDistances(GridPos _startPos) {
        int n = 0;
        bool flag = true;
        myGrid.terrain[_startPos.x, _startPos.y].PlacementLevel = 0;

        // Only stair events still waiting in EventManager are considered. A stair end reached here
        // passes the same depth to its other end, which may be in another grid.
        List<GameEvent> eventList = EventManager.GetUnProcessessedEventsByType(typeof(DungeonStairsSpawnEvent));

        while (flag) {
            flag = false;
            for (int i = 0; i < myGrid.xBlocks; i++) {
                for (int j = 0; j < myGrid.yBlocks; j++) {
                    if (myGrid.terrain[i, j].PlacementLevel == n) {
                        for (int k = i - 1; k < i + 2; k++) {
                            for (int l = j - 1; l < j + 2; l++) {
                                if (k > -1 && k < myGrid.xBlocks && l > -1 && l < myGrid.yBlocks && (myGrid.GetGridFlags(new GridPos(k, l)) & GridFlags.Passable) > 0 && myGrid.terrain[k, l].PlacementLevel == -1) {
                                    myGrid.terrain[k, l].PlacementLevel = n + 1;
                                    flag = true;

                                    foreach(GameEvent e in eventList) {
                                        DungeonStairsSpawnEvent d = e as DungeonStairsSpawnEvent;
                                        if(d != null) {
                                            if(d.parentLevel == myGrid && d.gridX == k && d.gridY == l) {
                                                d.destinationGrid.terrain[d.destinationPosition.x, d.destinationPosition.y].PlacementLevel = n + 1;
                                                break;
                                            } else if (d.destinationGrid == myGrid && d.destinationPosition.x == k && d.destinationPosition.y == l) {
                                                d.parentLevel.terrain[d.gridX, d.gridY].PlacementLevel = n + 1;
                                                break;
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            n++;
        }
        return n;
    }

    /// <summary>
    /// Used only for the root level. With x of -1 it picks a random clear cell and makes it and its
    /// in-grid neighbours passable. It then queues the gold allowance and the player move.
    /// </summary>
    private GridPos PlacePlayer(GridPos _playerPos) {
        GridPos g = _playerPos;
        if (g.x == -1) {
            g = myGrid.GetRandomClearGridPos(2);
            for (int i = g.x - 1; i <= g.x + 1; i++) {
                for (int j = g.y - 1; j <= g.y + 1; j++) {
                    if (i >= 0 && i < myGrid.xBlocks && j >= 0 && j < myGrid.yBlocks) {
                        GridPos newPos = new GridPos(i, j);
                        myGrid.SetGridFlags(newPos, GridFlags.Passable);
                    }
                }
            }
        }
        if (InfoCarrier.GetInfoCarrier().GoldAllowance > 0) {
            EventManager.AddEvent(new EarnGoldEvent(GameManager.player, InfoCarrier.GetInfoCarrier().GoldAllowance));
        }
        EventManager.AddEvent(new MoveEvent(g.x, g.y));
        // ORs in Occupied so the cell's other flags are kept.
        myGrid.SetGridFlags(g, myGrid.GetGridFlags(g) | GridFlags.Occupied);
        return g;
    }

    /// <summary>
    /// Removes from enemyTypeList those of the twelve listed types that this run does not allow.
    /// Other types are never removed, and List.Remove drops only one copy of a duplicated type.
    /// </summary>
    protected void TrimEnemiesSelectively() {
        foreach(Type t in new List<Type>() { typeof(MeatMan), typeof(Zombie), typeof(Goblin), typeof(Warlock), typeof(Wraith), typeof(GooBlob), typeof(Serpent), typeof(DragonSpawn), typeof(Gorgon), typeof(Bandit), typeof(Goat), typeof(Golem) }) {
            if (!InfoCarrier.GetInfoCarrier().EnemyTypes.Contains(t)) {
                if (enemyTypeList.Contains(t)) {
                    enemyTypeList.Remove(t);
                }
            }
        }
        
    }


    /// <summary>
    /// Does nothing, bosses included, when enemyTypeList is empty. For tier i, the start depth is
    /// floor(w*maxDistance/bossLevel*(i-1))+1. With w 0.5, maxDistance 40 and bossLevel 10, tier 3
    /// starts at depth 5. A tier places 5-floor(i/3) enemies, plus 5 in tier 1, which gives 38
    /// enemies for bossLevel 10.
    /// </summary>
    public virtual void PlaceEnemies(float _placeWeight, float _upperBound) {
        if (enemyTypeList.Count > 0) {
            int chokeCycle = 0;
            for (int i = 1; i < bossLevel; i++) {
                if (chokePerLevel) {
                    chokeCycle = 0;
                }
                int level = Mathf.FloorToInt(_placeWeight * (maxDistance / (float)bossLevel) * i - _placeWeight * (maxDistance / (float)bossLevel));
                level++;
                int number = 5 - Mathf.FloorToInt(i / 3);
                float upperBound = _upperBound;
                if (i == 1) {
                    number += 5;
                }
                for (int j = 0; j < number; j++) {
                    int type = UnityEngine.Random.Range(0, enemyTypeList.Count);
                    GridPos g = myGrid.GetRandomClearGridPos();
                    // Draws random clear cells until one lies between the start depth and start
                    // depth plus maxDistance times the bound. Tier 1 applies only the upper limit.
                    for (; myGrid.terrain[g.x, g.y].PlacementLevel < level && i > 1 || myGrid.terrain[g.x, g.y].PlacementLevel > level + maxDistance * upperBound; g = myGrid.GetRandomClearGridPos()) {
                    }

                    // Only the first five tiers look for choke points, with up to 50 candidates
                    // from the same depth band.
                    if (chokeCycle < chokeEnemies && i <= 5) {
                        for (int k = 0; k < 50; k++) {
                            GridPos t = myGrid.GetRandomClearGridPos();
                            for (; myGrid.terrain[t.x, t.y].PlacementLevel < level && i > 1 || myGrid.terrain[t.x, t.y].PlacementLevel > level + maxDistance * upperBound; t = myGrid.GetRandomClearGridPos()) {
                            }
                            bool chokeBool = false;
                            bool nonoBool = true;

                            // A corridor cell: blocked on both sides along one axis and passable
                            // at both ends along the other.
                            if (((!myGrid.IsClear(t.x - 1, t.y) && !myGrid.IsClear(t.x + 1, t.y))) && (myGrid.IsPassable(t.x, t.y - 1) && myGrid.IsPassable(t.x, t.y + 1))
                                || ((!myGrid.IsClear(t.x, t.y - 1) && !myGrid.IsClear(t.x, t.y + 1))) && (myGrid.IsPassable(t.x + 1, t.y) && myGrid.IsPassable(t.x - 1, t.y))) {

                                chokeBool = true;
                            }

                            // A corner cell: two orthogonal neighbours are not clear while the
                            // diagonal between them is clear.
                            if ((!myGrid.IsClear(t.x - 1, t.y) && !myGrid.IsClear(t.x, t.y - 1) && myGrid.IsClear(t.x - 1, t.y - 1)) ||
                                (!myGrid.IsClear(t.x + 1, t.y) && !myGrid.IsClear(t.x, t.y - 1) && myGrid.IsClear(t.x + 1, t.y - 1)) ||
                                (!myGrid.IsClear(t.x + 1, t.y) && !myGrid.IsClear(t.x, t.y + 1) && myGrid.IsClear(t.x + 1, t.y + 1)) ||
                                (!myGrid.IsClear(t.x - 1, t.y) && !myGrid.IsClear(t.x, t.y + 1) && myGrid.IsClear(t.x - 1, t.y + 1))) {

                                chokeBool = true;
                            }

                            if (chokeBool) {
                                for (int m = -1; m < 2; m++) {
                                    for (int n = -1; n < 2; n++) {
                                        if (m == 0 || n == 0) {
                                            // Turns a candidate down when an orthogonal neighbour
                                            // is not clear but passable, and the two cells beside
                                            // that neighbour are neither clear nor passable.
                                            if (!myGrid.IsClear(t.x + m, t.y + n) && myGrid.IsPassable(t.x + m, t.y + n)
                                                && !myGrid.IsClear(t.x + n, t.y + m) && !myGrid.IsPassable(t.x + n, t.y + m)
                                                && !myGrid.IsClear(t.x - n, t.y - m) && !myGrid.IsPassable(t.x - n, t.y - m)) {

                                                nonoBool = false;
                                                chokeBool = false;
                                            }


                                        }
                                    }
                                }
                            }

                            if (chokeBool) {
                                g = t;
                                // nonoBool is only false when chokeBool was also cleared, so the
                                // first accepted choke point ends the search. If none is accepted,
                                // g stays the cell drawn earlier.
                                if (nonoBool == true) {
                                    break;
                                }
                            }


                        }
                    }
                    chokeCycle++;
                    myGrid.SetGridFlags(g, myGrid.GetGridFlags(g) | GridFlags.Occupied);
                    InventoryItem loot = null;
                    EventManager.AddEvent(new EnemySpawnEvent(enemyTypeList[type], i, myGrid, g, loot));
                }
            }

            foreach (Type t in bossTypeList) {
                // Bosses use the formula for tier bossLevel-3 and must sit at depth 2 or more.
                // With w 0.5, maxDistance 40 and bossLevel 10, the start depth is 13.
                int level = Mathf.FloorToInt(_placeWeight * (maxDistance / (float)bossLevel) * ((float)bossLevel - 3) - _placeWeight * (maxDistance / (float)bossLevel));
                level++;
                GridPos g = myGrid.GetRandomClearGridPos();
                for (; myGrid.terrain[g.x, g.y].PlacementLevel < level || myGrid.terrain[g.x, g.y].PlacementLevel > level + maxDistance * _upperBound || myGrid.terrain[g.x, g.y].PlacementLevel < 2; g = myGrid.GetRandomClearGridPos()) {
                }
                myGrid.SetOccupied(g);
                EventManager.AddEvent(new EnemySpawnEvent(t, bossLevel, myGrid, g, null));
            }


        }
    }

    /// <summary>
    /// Queues a spawn event with no fixed position.
    /// </summary>
    public void AddItemEvent(Type _event, params object[] _args) {
        AddItemEvent(_event, _args, new GridPos());
    }

    /// <summary>
    /// Builds constructor arguments as a null GridLevel, the position, then _args. Chooser and
    /// ProbabilityChooser arguments are replaced by one MakeChoice draw. An empty chooser cancels
    /// the whole event. The constructor is found by exact types, so each event type needs a
    /// matching signature.
    /// </summary>
    public void AddItemEvent(Type _event, object[] _args, GridPos _gridPos) {
        if (_args == null) {
            _args = new object[0];
        }
        object[] constructorArgs = new object[_args.Length + 2];
        constructorArgs[0] = null;
        constructorArgs[1] = _gridPos;
        for (int i = 0; i < _args.Length; i++) {
            constructorArgs[i + 2] = _args[i];
        }
        Type[] argsTypes = new Type[constructorArgs.Length];
        argsTypes[0] = typeof(GridLevel);
        argsTypes[1] = typeof(GridPos);
        bool result = true;
        for (int i = 2; i < constructorArgs.Length; i++) {
            // The exact type checks keep the two chooser kinds apart, even though a
            // ProbabilityChooser is stored in a Chooser field in PlaceShops.
            if (constructorArgs[i].GetType() == typeof(Chooser)) {
                if (((Chooser)constructorArgs[i]).Count <= 0) {
                    result = false;
                }
                constructorArgs[i] = ((Chooser)constructorArgs[i]).MakeChoice();
            }

            if (constructorArgs[i].GetType() == typeof(ProbabilityChooser)) {
                if (((ProbabilityChooser)constructorArgs[i]).Count <= 0) {
                    result = false;
                }
                constructorArgs[i] = ((ProbabilityChooser)constructorArgs[i]).MakeChoice();
            }

            if (result) {
                argsTypes[i] = constructorArgs[i].GetType();
            }
        }

        if (result) {
            ConstructorInfo info = _event.GetConstructor(argsTypes);

            SpawnPickupEventBase e = (SpawnPickupEventBase)info.Invoke(constructorArgs);

            itemList.Add(e);
        }
    }

    /// <summary>
    /// Each call makes its own chooser draw, so the events can differ. A count of zero or less adds
    /// nothing.
    /// </summary>
    public void AddMultipleItemEvents(int _count, Type _event, params object[] _args) {
        if (_count <= 0) {
            return;
        }
        for (int i = 0; i < _count; i++) {
            AddItemEvent(_event, _args, new GridPos());
        }
    }

    /// <summary>
    /// Goes backwards so removing an entry does not shift the ones still to be checked. Only exact
    /// type matches are removed.
    /// </summary>
    public void RemoveItemEventType(Type _event) {
        for (int i = itemList.Count - 1; i >= 0; i--) {
            if (itemList[i].GetType() == _event) {
                itemList.RemoveAt(i);
            }
        }
    }

    /// <summary>
    /// Removes only the last matching event.
    /// </summary>
    public void RemoveItemEvent(Type _event) {
        for (int i = itemList.Count - 1; i >= 0; i--) {
            if (itemList[i].GetType() == _event) {
                itemList.RemoveAt(i);
                break;
            }
        }
    }

    public Chooser MakeTypeChooser(Type _obj) {
        return new Chooser(new Type[] { _obj }, true);
    }

    /// <summary>
    /// Clears itemList first and then adds 3 attack, 3 health and 3 mana spawns, 10 gold spawns
    /// with amounts drawn from 1 to 3, and 3 health and 3 mana potions. Glyphs follow when
    /// glyphNumber is above zero.
    /// </summary>
    public virtual void PopulatePickups() {
        itemList.Clear();

        AddMultipleItemEvents(3, typeof(AttackSpawnEvent), null);
        AddMultipleItemEvents(3, typeof(HealthSpawnEvent), null);
        AddMultipleItemEvents(3, typeof(ManaSpawnEvent), null);

        Chooser goldAmountChooser = new Chooser(new object[]{ 1, 2, 3 }, true);
        AddMultipleItemEvents(10, typeof(GoldSpawnEvent), new object[] { goldAmountChooser });
        AddMultipleItemEvents(3, typeof(ItemSpawnEvent), new object[] { MakeTypeChooser(typeof(HealthPotionItem)) });
        AddMultipleItemEvents(3, typeof(ItemSpawnEvent), new object[] { MakeTypeChooser(typeof(ManaPotionItem)) });

        if (isRoot) {
            SetGlyphs();

            //tailoring for classes

            if (GameManager.player.Class.GetType() == typeof(ClassWizard)) {
                // Each class loses the glyph that matches it. Remove runs twice because buildings
                // can add second copies of a glyph type.
                glyphPool.Remove(typeof(FireballGlyph));
                glyphPool.Remove(typeof(FireballGlyph));
            }
            if (GameManager.player.Class.GetType() == typeof(ClassWarlord)) {
                glyphPool.Remove(typeof(DeathProtectionGlyph));
                glyphPool.Remove(typeof(DeathProtectionGlyph));
            }
            if (GameManager.player.Class.GetType() == typeof(ClassAssassin)) {
                glyphPool.Remove(typeof(PoisonGlyph));
                glyphPool.Remove(typeof(PoisonGlyph));
            }
            if (GameManager.player.Class.GetType() == typeof(ClassPaladin)) {
                glyphPool.Remove(typeof(HealGlyph));
                glyphPool.Remove(typeof(HealGlyph));
            }
            if (GameManager.player.Class.GetType() == typeof(ClassBloodmage)) {
                glyphPool.Remove(typeof(BloodPowerGlyph));
                glyphPool.Remove(typeof(BloodPowerGlyph));
            }
            if (GameManager.player.Class.GetType() == typeof(ClassTransmuter) || GameManager.player.Class.GetType() == typeof(ClassGorgon)) {
                glyphPool.Remove(typeof(RevealGlyph));
                glyphPool.Remove(typeof(RevealGlyph));
            }

            //end tailoring for classes

            if (glyphPool.Count > 0) {
                glyphWeighting = true;
            }
        }

        if (glyphNumber > 0) {
            glyphChooser = new Chooser(glyphPool.ToArray(), glyphPriority, false);
            // When Fireball is in the pool, one Fireball is guaranteed and one copy leaves the
            // chooser, so glyphNumber 5 gives a Fireball plus 4 draws.
            if (glyphChooser.ChoiceExists(typeof(FireballGlyph))) {
                AddMultipleItemEvents(1, typeof(ItemSpawnEvent), new object[] { MakeTypeChooser(typeof(FireballGlyph)) });
                glyphChooser.RemoveChoiceInstance(typeof(FireballGlyph));
                AddMultipleItemEvents(glyphNumber - 1, typeof(ItemSpawnEvent), new object[] { glyphChooser });
            }
            else {
                AddMultipleItemEvents(glyphNumber, typeof(ItemSpawnEvent), new object[] { glyphChooser });
            }
        }
    }

    /// <summary>
    /// Events without a position get a random clear cell, which is marked occupied so later events
    /// do not reuse it. All events get this grid as their parent.
    /// </summary>
    protected virtual void FinalisePickups() {
        foreach (SpawnPickupEventBase j in itemList) {
            j.parentLevel = MyGrid;
            if (j.gridX == -1) {
                GridPos randomGridPos = MyGrid.GetRandomClearGridPos();
                MyGrid.SetOccupied(randomGridPos);
                j.gridX = randomGridPos.x;
                j.gridY = randomGridPos.y;
            }
        }

        if (isRoot) {
            // Added after the loop, so the exit keeps the player start and is not moved to a
            // random cell.
            itemList.Add(new DungeonExitSpawnEvent(MyGrid, playerPos));
        }

        // Queued with AddEventAtEndOfQueue instead of AddEvent.
        EventManager.AddEventAtEndOfQueue(new OccupyFlagRemovalEvent(myGrid));
    }

    /// <summary>
    /// Needs BuildLevel to have run first, since it uses MyGrid and playerPos. It finalises
    /// positions, then queues every pending pickup event, then the aura and interface events.
    /// </summary>
    public void PlacePickups() {
        FinalisePickups();
        foreach (SpawnPickupEventBase i in itemList) {
            EventManager.AddEvent(i);
        }
        if (isRoot && !trophyDrops) {
            ((EnemySpawnHandler)EventManager.GetHandlerByType(typeof(EnemySpawnHandler))).trophyDrops = trophyDrops;
        }
        EventManager.AddEvent(new GenerateAurasEvent(MyGrid));
        EventManager.AddEvent(new UIChangeTabEvent(GameManager.interfaceManager.PanelStack, 0, true));
    }


    // this assigns sprites to each index of the tiles in our generated grid
    public void VisualiseGrid(Tileset _dungeonTileset) {
        _dungeonTileset.ApplyTo(myGrid);
    }
}
