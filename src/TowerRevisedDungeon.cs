/*
 * Builds a single tower floor whose layout and boss come from two separate ids, so the caller can
 * pair any layout with any boss. Build picks a god, generator and tileset from the layout id, and
 * an enemy type plus a reward item from the boss id. FinalisePickups then queues an optional
 * altar, four random enemies from a fixed pool, one boss enemy and the reward item. The floor adds
 * no child floors itself, so its owner builds the sequence.
 */
using System.Collections.Generic;
using UnityEngine;

public class TowerRevisedDungeon : DungeonBuilderBase {
    /// <summary>
    /// Build matches both ids against cases 0 to 8.
    /// </summary>
    int levelID;
    int bossID;

    System.Type enemyType;
    System.Type itemType;
    int enemyLevel;
    GodBase levelGod;

    public TowerRevisedDungeon(int _levelList, int _bossType, int _levelNum) {
        enemyLowerBound = 0.5f;
        enemyUpperBound = 0.3f;
        // For example, floor number 2 gets toughness 1.1 + 0.2 = 1.3.
        enemyHealthToughness = 1.1f + _levelNum * 0.1f;
        enemyDamageToughness = 1.1f + _levelNum * 0.1f;

        levelID = _levelList;
        bossID = _bossType;

        // Floors 0 and 1 drop to enemy levels 8 and 9; all later floors use 10.
        enemyLevel = 10;
        if (_levelNum == 0)
            enemyLevel = 8;
        if (_levelNum == 1)
            enemyLevel = 9;
    }

    public override void Build(GridManager _gridManager, bool _isRoot) {
        // The layout switch runs first and calls BuildLevel, so myGrid exists before anything is
        // spawned. The boss switch only records the types that FinalisePickups uses later.
        switch (levelID) {
            case (0):
                levelGod = new GodTaurog();
                BuildLevel(_gridManager, new StandardGenerator(7, 7, 2, 2, true), new DeepCaveTileset(), _isRoot);
                break;
            case (1):
                levelGod = new GodDracul();
                BuildLevel(_gridManager, new StandardGenerator(7, 7, 1, 1, false), new NecroTileset(), _isRoot);
                break;
            case (2):
                levelGod = new GodGlowingGuardian();
                BuildLevel(_gridManager, new OpenAreaGenerator(5, 7, 7, 1, 3, true), new IceCaveTileset(), _isRoot);
                break;
            case (3):
                levelGod = new GodBinlor();
                BuildLevel(_gridManager, new IslandGenerator(11, 11, 1.0f, 3.0f, true, false, 0, true), new CaveTileset(), _isRoot);
                break;
            case (4):
                levelGod = new GodTikkiTooki();
                BuildLevel(_gridManager, new StandardGenerator(7, 7, 1, 3, false), new SwampRuinTileset(), _isRoot);
                break;
            case (5):
                levelGod = new GodEarthmother();
                BuildLevel(_gridManager, new StandardGenerator(6, 6, 1, 3, true), new SwampTileset(), _isRoot);
                break;
            case (6):
                levelGod = new GodJehoraJeheyu();
                BuildLevel(_gridManager, new IslandGenerator(7, 7, 1.0f, 3.0f, true, false, 0, false), new DesertTileset(), _isRoot);
                break;
            case (7):
                levelGod = new GodPactmaker();
                BuildLevel(_gridManager, new SymmetryGenerator(8, 8, 1, 1, false, false), new DarkForestTileset(), _isRoot);
                break;
            case (8):
                levelGod = new GodMysteraAnnur();
                BuildLevel(_gridManager, new OpenAreaGenerator(5, 7, 7, 1, 3, false), new EgyptTileset(), _isRoot);
                break;
        }
        switch (bossID) {
            case (0):
                enemyType = typeof(GoldRogueArmour);
                itemType = typeof(AngerScrollItem);
                break;
            case (1):
                enemyType = typeof(SorcererBlade);
                itemType = typeof(CursedSwordItem);
                break;
            case (2):
                enemyType = typeof(CubeBlob);
                itemType = typeof(MeatItem);
                break;
            case (3):
                enemyType = typeof(Yang);
                itemType = typeof(YangSwordItem);
                break;
            case (4):
                enemyType = typeof(DragonSpawnElite);
                itemType = typeof(CompressionSealItem);
                break;
            case (5):
                enemyType = typeof(IllusionNaga);
                itemType = typeof(CurseScrollItem);
                break;
            case (6):
                enemyType = typeof(MinerGoblin);
                itemType = typeof(WallCrunchItem);
                break;
            case (7):
                enemyType = typeof(BridgeTroll);
                itemType = typeof(SensationStoneItem);
                break;
            case (8):
                enemyType = typeof(ViperSerpent);
                itemType = typeof(CrackedYendorAmuletItem);
                break;
        }
    }

    /// <summary>
    /// Builds a fresh nine-type pool on each call and returns one entry uniformly. Calls are
    /// independent, so the four picks on a floor can repeat a type.
    /// </summary>
    System.Type PickEnemy() {
        List<System.Type> typeList = new List<System.Type>();
        typeList.Add(typeof(Warlock));
        typeList.Add(typeof(Serpent));
        typeList.Add(typeof(MeatMan));
        typeList.Add(typeof(GooBlob));
        typeList.Add(typeof(Wraith));
        typeList.Add(typeof(Goblin));
        typeList.Add(typeof(DragonSpawn));
        typeList.Add(typeof(Gorgon));
        typeList.Add(typeof(Golem));
        return typeList[Random.Range(0, typeList.Count)];
    }

    /// <summary>
    /// TowerDungeon01 calls this right after construction to give each floor its stair position.
    /// </summary>
    public void SetStairs(GridPos _pos) {
        sourcePos = _pos;
    }

    protected override void FinalisePickups() {
        // The altar is added only when the carried god types include this floor's god.
        if (InfoCarrier.GetInfoCarrier().GodTypes.Contains(levelGod.GetType())) {
            AddItemEvent(typeof(AltarSpawnEvent), new System.Object[] { levelGod });
        }

        // Four random picks plus the boss-id enemy give five spawns, all at the floor's enemy
        // level.
        EventManager.AddEvent(new EnemySpawnEvent(PickEnemy(), enemyLevel, myGrid, new GridPos(), null));
        EventManager.AddEvent(new EnemySpawnEvent(PickEnemy(), enemyLevel, myGrid, new GridPos(), null));
        EventManager.AddEvent(new EnemySpawnEvent(PickEnemy(), enemyLevel, myGrid, new GridPos(), null));
        EventManager.AddEvent(new EnemySpawnEvent(PickEnemy(), enemyLevel, myGrid, new GridPos(), null));
        EventManager.AddEvent(new EnemySpawnEvent(enemyType, enemyLevel, myGrid, new GridPos(), null));

        // The reward item tied to the boss id is always added, whatever the floor's layout or god.
        AddItemEvent(typeof(ItemSpawnEvent), new object[] { MakeTypeChooser(itemType) }, new GridPos(-1, -1));

        base.FinalisePickups();
    }
}
