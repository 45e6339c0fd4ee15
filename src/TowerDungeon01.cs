/*
 * Builds a hard tower dungeon with three regular floors, each given a random layout and a random
 * boss with no repeats, followed by a fixed final floor. The constructor sets up the floor chain,
 * the boss type, an optional forced quest and the music lists. Build then lays out the entry grid
 * from a set-piece generator, reveals its central block and registers a tower event handler.
 * PlaceAltars and FinalisePickups add the entry floor's altar and gold events before the base
 * processing runs.
 */
using System.Collections.Generic;
using UnityEngine;

public class TowerDungeon01 : DungeonBuilderBase {

    public TowerDungeon01() {
        enemyLowerBound = 0.5f;
        enemyUpperBound = 0.5f;
        enemyHealthToughness = 1.0f;
        enemyDamageToughness = 1.0f;
        bossLevel = 8;

        List<int> towerLevelID = new List<int>();
        List<int> towerBossID = new List<int>();
        List<int> levelIDList = new List<int>();

        // Drawing each id out of the pool 0–8 without putting it back gives a random order of all
        // nine. Random.Range with int bounds excludes the upper value, so rand always indexes the
        // shrinking list.
        for (int a = 0; a < 9; a++) {
            levelIDList.Add(a);
        }
        for (int a = 0; a < 9; a++) {
            int rand = Random.Range(0, levelIDList.Count);
            towerLevelID.Add(levelIDList[rand]);
            levelIDList.RemoveAt(rand);
        }

        // The first draw emptied the pool, so it is refilled before the boss ids are drawn. Layout
        // and boss orders are independent, so a floor may pair, say, layout 3 with boss 7.
        for (int a = 0; a < 9; a++) {
            levelIDList.Add(a);
        }
        for (int a = 0; a < 9; a++) {
            int rand = Random.Range(0, levelIDList.Count);
            towerBossID.Add(levelIDList[rand]);
            levelIDList.RemoveAt(rand);
        }

        // Only the first three entries of each order are used, so no two floors share a layout or
        // a boss.
        TowerRevisedDungeon floor;
        floor = new TowerRevisedDungeon(towerLevelID[0], towerBossID[0], 0);
        floor.SetStairs(new GridPos(5, 6));
        childDungeons.Add(floor);

        floor = new TowerRevisedDungeon(towerLevelID[1], towerBossID[1], 1);
        floor.SetStairs(new GridPos(8, 11));
        childDungeons.Add(floor);

        floor = new TowerRevisedDungeon(towerLevelID[2], towerBossID[2], 2);
        floor.SetStairs(new GridPos(11, 8));
        childDungeons.Add(floor);

        Tower_Final finalFloor = new Tower_Final();
        childDungeons.Add(finalFloor);

        bossTypeList.Add(typeof(GoatTowerBoss));
        difficultyRating = Difficulty.Hard;

        // The quest is forced only when a kingdom exists. It is cleared again if any of that
        // kingdom's dungeons is a ViciousTowerDungeon_Building.
        if (KingdomManager.kingdom != null) {
            forceQuest = typeof(GoatTowerQuest01);
            foreach (DungeonBuildingBase dungeon in KingdomManager.kingdom.Dungeons) {
                if (dungeon.GetType() == typeof(ViciousTowerDungeon_Building))
                    forceQuest = null;
            }
        }

        introSongList.Clear();
        introSongList.Add("GaanTeletIntro1");

        normalSongList.Clear();
        normalSongList.Add("GaanTeletLoop1");
        normalSongList.Add("GaanTeletLoop2");
    }

    public override void Build(GridManager _gridManager, bool _isRoot) {
        base.Build(_gridManager, _isRoot);

        enemyTypeList.Clear();
        enemyTypeList.Add(typeof(DragonSpawn));
        enemyTypeList.Add(typeof(MeatMan));
        enemyTypeList.Add(typeof(Goat));
        enemyTypeList.Add(typeof(Wraith));
        enemyTypeList.Add(typeof(GooBlob));
        enemyTypeList.Add(typeof(Golem));
        enemyTypeList.Add(typeof(Gorgon));
        enemyTypeList.Add(typeof(Zombie));
        enemyTypeList.Add(typeof(Serpent));
        enemyTypeList.Add(typeof(Goblin));

        
        BuildLevel(_gridManager, new TowerSetPieceGenerator(), new DesertTileset(), _isRoot);
        // Both loops run from 4 to 12 inclusive, revealing a 9 by 9 block of 81 cells. They need
        // myGrid, which BuildLevel has just produced.
        for (int a = 4; a < 13; a++) {
            for (int b = 4; b < 13; b++) {
                myGrid.RevealGrid(a, b);
            }
        }

        EventManager.AddHandler(new GoatTowerHandler(4));
    }
    /// <summary>
    /// Defers entirely to the base placement.
    /// </summary>
    public override void PlaceEnemies(float _placeWeight, float _upperBound) {
        base.PlaceEnemies(_placeWeight, _upperBound);
    }

    protected override void PlaceAltars() {
        if (isRoot && godTypeList.Count >= 1) {
            int canPickAll = 0;
            foreach (BuildingSlot findContructedBuildingSlot in InfoCarrier.GetInfoCarrier().Preparations) {
                if (findContructedBuildingSlot.GetType() == typeof(Church_Conjunction)) {
                    canPickAll = 1;
                }
                if (findContructedBuildingSlot.GetType().IsSubclassOf(typeof(Church_ChooseGod))) {
                    canPickAll = 1;
                }
            }
            // canPickAll is only ever 0 or 1, so this adds at most one altar event. With three god
            // types and a Church_Conjunction preparation, Min(1, 3) gives 1; with no matching
            // church it gives 0. IsSubclassOf matches only types derived from Church_ChooseGod,
            // not that type itself.
            AddMultipleItemEvents(Mathf.Min(canPickAll, godTypeList.Count), typeof(AltarSpawnEvent), new System.Object[] { new Chooser(godTypeList.ToArray(), false)});
        }
    }

    protected override void FinalisePickups() {
        // Queues 3 * 5 = 15 gold events, each with the argument 2, before the base finalisation.
        for (int a = 0; a < 3 * 5; a++) {
            AddItemEvent(typeof(GoldSpawnEvent), new System.Object[] { 2 });
        }
        base.FinalisePickups();
    }
}
