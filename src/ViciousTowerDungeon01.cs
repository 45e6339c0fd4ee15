/*
 * Builds the vicious tower. The constructor makes two random orderings of 0 to 8 and pairs them to
 * create nine tower floors, each with fixed stairs, followed by a final floor; it then sets the
 * goat tower boss, the difficulty and the music. Build fills the enemy list after the base build,
 * lays out the tower set piece with the desert tileset, reveals the central 9 by 9 block and
 * registers a goat tower handler. PlaceAltars adds one altar event on the root level only when a
 * god is available and a conjunction or choose-god church is among the preparations.
 */
using System.Collections.Generic;
using UnityEngine;

public class ViciousTowerDungeon01 : DungeonBuilderBase
{
    public ViciousTowerDungeon01()
    {
        enemyLowerBound = 0.5f;
        enemyUpperBound = 0.5f;
        enemyHealthToughness = 1.0f;
        enemyDamageToughness = 1.0f;
        bossLevel = 8;

        List<int> bossLevelList1 = new List<int>();
        List<int> bossLevelList2 = new List<int>();

        // A single pool is filled and drained by both shuffles below. Each shuffle empties it, so
        // it has to be refilled before the second shuffle.
        List<int> intList = new List<int>();

        for (int i = 0; i < 9; i++)
        {
            intList.Add(i);
        }
        // Each pass draws a random index into what is left and removes that entry, which yields
        // every value from 0 to 8 exactly once in random order. The int overload of Random.Range
        // excludes its upper bound, so the index is always in range.
        for (int i = 0; i < 9; i++)
        {
            int num = UnityEngine.Random.Range(0, intList.Count);
            bossLevelList1.Add(intList[num]);
            intList.RemoveAt(num);
        }

        // The pool is empty again at this point; refilling it gives an independent second
        // ordering.
        for (int i = 0; i < 9; i++)
        {
            intList.Add(i);
        }
        for (int i = 0; i < 9; i++)
        {
            int num = UnityEngine.Random.Range(0, intList.Count);
            bossLevelList2.Add(intList[num]);
            intList.RemoveAt(num);
        }

        TowerRevisedDungeon tdo;

        // Floor i gets the i-th entry of each ordering plus its own index. For example, if the
        // lists start with 4 and 7, floor 0 is built with (4, 7, 0). The stairs run in a U shape:
        // up column 5 from (5,6), across row 11 and down column 11 to (11,6).
        tdo = new TowerRevisedDungeon(bossLevelList1[0], bossLevelList2[0], 0); tdo.SetStairs(new GridPos(5, 6));
        childDungeons.Add(tdo);
        tdo = new TowerRevisedDungeon(bossLevelList1[1], bossLevelList2[1], 1); tdo.SetStairs(new GridPos(5, 8));
        childDungeons.Add(tdo);
        tdo = new TowerRevisedDungeon(bossLevelList1[2], bossLevelList2[2], 2); tdo.SetStairs(new GridPos(5, 10));
        childDungeons.Add(tdo);
        tdo = new TowerRevisedDungeon(bossLevelList1[3], bossLevelList2[3], 3); tdo.SetStairs(new GridPos(6, 11));
        childDungeons.Add(tdo);
        tdo = new TowerRevisedDungeon(bossLevelList1[4], bossLevelList2[4], 4); tdo.SetStairs(new GridPos(8, 11));
        childDungeons.Add(tdo);
        tdo = new TowerRevisedDungeon(bossLevelList1[5], bossLevelList2[5], 5); tdo.SetStairs(new GridPos(10, 11));
        childDungeons.Add(tdo);
        tdo = new TowerRevisedDungeon(bossLevelList1[6], bossLevelList2[6], 6); tdo.SetStairs(new GridPos(11, 10));
        childDungeons.Add(tdo);
        tdo = new TowerRevisedDungeon(bossLevelList1[7], bossLevelList2[7], 7); tdo.SetStairs(new GridPos(11, 8));
        childDungeons.Add(tdo);
        tdo = new TowerRevisedDungeon(bossLevelList1[8], bossLevelList2[8], 8); tdo.SetStairs(new GridPos(11, 6));
        childDungeons.Add(tdo);

        // Added after the nine numbered floors, so it is the tenth child.
        Tower_Final_Vicious tdf = new Tower_Final_Vicious();
        childDungeons.Add(tdf);

        bossTypeList.Add(typeof(ViciousGoatTowerBoss));

        difficultyRating = Difficulty.Vicious;

        introSongList.Clear();
        introSongList.Add("GaanTeletIntro1");
        normalSongList.Clear();
        normalSongList.Add("GaanTeletLoop1");
        normalSongList.Add("GaanTeletLoop2");
    }

    public override void Build(GridManager _gridManager, bool _isRoot)
    {
        base.Build(_gridManager, _isRoot);

        // Cleared after base.Build, so these nine types replace the base list.
        enemyTypeList.Clear();
        enemyTypeList.Add(typeof(DragonSpawn));
        enemyTypeList.Add(typeof(MeatMan));
        enemyTypeList.Add(typeof(Wraith));
        enemyTypeList.Add(typeof(GooBlob));
        enemyTypeList.Add(typeof(Golem));
        enemyTypeList.Add(typeof(Gorgon));
        enemyTypeList.Add(typeof(Zombie));
        enemyTypeList.Add(typeof(Serpent));
        enemyTypeList.Add(typeof(Goblin));

        BuildLevel(_gridManager, new TowerSetPieceGenerator(), new DesertTileset(), _isRoot);

        // Reveals x and y from 4 through 12, which is 81 cells and covers every stair position
        // from 5 to 11.
        for (int revealX = 4; revealX < 13; revealX += 1)
        {
            for (int revealY = 4; revealY < 13; revealY += 1)
            {
                myGrid.RevealGrid(revealX, revealY);
            }
        }

        // A new handler is registered each time Build runs.
        EventManager.AddHandler(new GoatTowerHandler(10));


    }


    public override void PlaceEnemies(float _placeWeight, float _upperBound)
    {
        base.PlaceEnemies(_placeWeight, _upperBound);
    }

    protected override void PlaceAltars()
    {
        // Altars appear only on the root level, and only if at least one god type is available.
        if (isRoot && godTypeList.Count >= 1)
        {
            // Used as a flag: it is only ever set to 1, so duplicate matching preparations don't
            // raise it.
            int numConjunction = 0;

            List<BuildingSlot> testSlots = InfoCarrier.GetInfoCarrier().Preparations;
            foreach (BuildingSlot bs in testSlots)
            {
                // Either an exact Church_Conjunction or any subclass of Church_ChooseGod enables
                // the altar.
                if (bs.GetType() == typeof(Church_Conjunction))
                    numConjunction = 1;
                if (bs.GetType().IsSubclassOf(typeof(Church_ChooseGod)))
                    numConjunction = 1;
            }

            // Mathf.Min gives 0 or 1. With no matching preparation nothing is added; with one, a
            // single altar event gets a Chooser over all god types.
            AddMultipleItemEvents(
                Mathf.Min(numConjunction,godTypeList.Count),
                typeof(AltarSpawnEvent),
                new object[] { new Chooser(godTypeList.ToArray(), false) });
        }
    }



}
