/*
 * Generates a chain of tower floors from a list of level ids, one floor for each id. Each floor
 * takes the head of the list and builds the next floor from what remains. Build maps the floor's
 * id to an enemy type, a god, and a generator with a tileset. FinalisePickups then uses that enemy
 * type and god to queue spawns and an optional altar, so Build must run first.
 */
using System.Collections.Generic;
using UnityEngine;

public class TowerGenericDungeon : DungeonBuilderBase {
    int levelID;

    System.Type enemyType;
    int enemyLevel;
    GodBase levelGod;
    
    public TowerGenericDungeon(List<int> _levelList, int _levelNum) {
        enemyLowerBound = 0.5f;
        enemyUpperBound = 0.3f;
        // Toughness rises by 0.1 per floor: floor 0 gets 1.1 and floor 3 gets 1.4.
        enemyHealthToughness = 1.1f + _levelNum * 0.1f;
        enemyDamageToughness = 1.1f + _levelNum * 0.1f;

        // The caller's list is changed in place: each constructor removes its own id. The list
        // must therefore hold at least one entry, and it is empty once the whole chain exists.
        levelID = _levelList[0];
        _levelList.RemoveAt(0);

        // Floors 0 and 1 get enemy levels 8 and 9; every deeper floor gets 10.
        enemyLevel = 10;
        if (_levelNum == 0)
            enemyLevel = 8;
        if (_levelNum == 1)
            enemyLevel = 9;

        // The recursion stops when the list runs out, and the last floor appends a final floor.
        // Starting at floor 0 with seven ids, the last floor is number 6, which is above 5, so it
        // gets Tower_Final_Vicious. With six ids the last floor is number 5, so it gets
        // Tower_Final.
        if (_levelList.Count > 0)
            childDungeons.Add(new TowerGenericDungeon(_levelList, _levelNum + 1));
        else {
            if (_levelNum > 5)
                childDungeons.Add(new Tower_Final_Vicious());
            else
                childDungeons.Add(new Tower_Final());
        }
    }

    public override void Build(GridManager _gridManager, bool _isRoot) {
        // Each id from 0 to 9 picks an enemy type, a god, a generator and a tileset.
        // FinalisePickups relies on the enemyType and levelGod set here.
        switch (levelID) {
            case (0):
                enemyType = typeof(SlimeBlob);
                levelGod = new GodTaurog();
                BuildLevel(_gridManager, new StandardGenerator(7, 7, 2, 2, true), new SwampRuinTileset(), _isRoot);
                break;
            case (1):
                enemyType = typeof(Vampire);
                levelGod = new GodDracul();
                BuildLevel(_gridManager, new StandardGenerator(7, 7, 1, 1, false), new NecroTileset(), _isRoot);
                break;
            case (2):
                enemyType = typeof(Shade);
                levelGod = new GodGlowingGuardian();
                BuildLevel(_gridManager, new OpenAreaGenerator(5, 7, 7, 1, 3, true), new NecroTileset(), _isRoot);
                break;
            case (3):
                enemyType = typeof(MinerGoblin);
                levelGod = new GodBinlor();
                BuildLevel(_gridManager, new IslandGenerator(11, 11, 1.0f, 3.0f, true, false, 0, true), new DeepCaveTileset(), _isRoot);
                break;

            case (4):
                enemyType = typeof(DesertTroll);
                levelGod = new GodTikkiTooki();
                BuildLevel(_gridManager, new StandardGenerator(7, 7, 1, 3, false), new DesertTileset(), _isRoot);
                break;
            case (5):
                enemyType = typeof(Serpent);
                levelGod = new GodEarthmother();
                BuildLevel(_gridManager, new StandardGenerator(6, 6, 1, 3, true), new SwampTileset(), _isRoot);
                break;
            case (6):
                enemyType = typeof(Bandit);
                levelGod = new GodTikkiTooki();
                BuildLevel(_gridManager, new IslandGenerator(7, 7, 1.0f, 3.0f, true, false, 0, false), new IceCaveTileset(), _isRoot);
                break;
            case (7):
                enemyType = typeof(IllusionNaga);
                levelGod = new GodJehoraJeheyu();
                BuildLevel(_gridManager, new SymmetryGenerator(8, 8, 1, 1, false, false), new DarkForestTileset(), _isRoot);
                break;
            case (8):
                enemyType = typeof(Druid);
                levelGod = new GodMysteraAnnur();
                BuildLevel(_gridManager, new OpenAreaGenerator(5, 7, 7, 1, 3, false), new ForestTileset(), _isRoot);
                break;
            case (9):
                enemyType = typeof(EasyBerserkerGoat);
                levelGod = new GodTaurog();
                BuildLevel(_gridManager, new SwampGenerator02(5, 9, 9, 1, 5, true), new DungeonPainTileset(), _isRoot);
                break;
        }
    }

    protected override void FinalisePickups() {
        // The altar appears only if the carried god types include this floor's god.
        if (InfoCarrier.GetInfoCarrier().GodTypes.Contains(levelGod.GetType())) {
            AddItemEvent(typeof(AltarSpawnEvent), new System.Object[] { levelGod });
        }

        EventManager.AddEvent(new EnemySpawnEvent(enemyType, enemyLevel, myGrid, new GridPos(), null));
        EventManager.AddEvent(new EnemySpawnEvent(enemyType, enemyLevel, myGrid, new GridPos(), null));
        EventManager.AddEvent(new EnemySpawnEvent(enemyType, enemyLevel, myGrid, new GridPos(), null));
        EventManager.AddEvent(new EnemySpawnEvent(enemyType, enemyLevel, myGrid, new GridPos(), null));

        // Every floor queues five enemy spawns in all. The fifth is the floor's own enemy, except
        // on id 6, where it is a SubDungeonBandit01, and on id 8, where it is a BridgeTroll.
        if (levelID != 8 && levelID != 6) {
            EventManager.AddEvent(new EnemySpawnEvent(enemyType, enemyLevel, myGrid, new GridPos(), null));
        }
        if (levelID == 6) {
            EventManager.AddEvent(new EnemySpawnEvent(typeof(SubDungeonBandit01), enemyLevel, myGrid, new GridPos(), null));
        }
        if (levelID == 8) {
            EventManager.AddEvent(new EnemySpawnEvent(typeof(BridgeTroll), enemyLevel, myGrid, new GridPos(), null));
        }

        // Only floor id 7 also places an IllusionOrbItem.
        if (levelID == 7) {
            AddItemEvent(typeof(ItemSpawnEvent), new object[] { MakeTypeChooser(typeof(IllusionOrbItem)) }, new GridPos(-1, -1));
        }

        base.FinalisePickups();
    }
}
