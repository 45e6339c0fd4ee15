/*
 * Builds the gold assassin dungeon on top of BerserkerCampDungeon. The constructor turns off
 * trophy drops, sets boss level 8, adds GoldAssassinSubDungeon as a child, limits bosses to
 * GoldAssassinBoss, empties the region pools and swaps the music. Build adds berserkers to the
 * enemy pool, marks the dungeon as not a value dungeon, gives the player a contract item and
 * registers GoldAssassinHandler. PlaceAltars filters the god pool. PlaceEnemies guards a locked
 * stairs tile with an EasyAssassinBoss02 before the base placement runs.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class GoldAssassinDungeon : BerserkerCampDungeon
{

    public GoldAssassinDungeon()
    {
        trophyDrops = false;
        bossLevel = 8;
        childDungeons.Add(new GoldAssassinSubDungeon());
        
        // The base constructor runs first, so clearing here replaces its boss choices rather than
        // extending them.
        bossTypeList.Clear();
        bossTypeList.Add(typeof(GoldAssassinBoss));

        regionPool.Clear();
        secretRegionPool.Clear();

        introSongList.Clear();
        introSongList.Add("LibraryIntro");
        normalSongList.Clear();
        normalSongList.Add("LibraryLoop");
    }

    public override void Build(GridManager _gridManager, bool _isRoot)
	{
		base.Build(_gridManager, _isRoot);

        // Added after base.Build, so the berserker joins whatever enemy list the base prepared.
        enemyTypeList.Add(typeof(BerserkerEnemy));

        InfoCarrier.GetInfoCarrier().IsValueDungeon = false;

        InventoryItem item = new AssassinContractItem_03();
        EventManager.AddEvent(new InventoryAddItemEvent(PlayerObject.GetPlayer(), item));

        // Registers the handler that links this floor's stairs to the boss level and reacts to the
        // boss's blinks.
        EventManager.AddHandler(new GoldAssassinHandler());
    }

    #region Glyph 

    public override void SetGlyphs()
	{
        base.SetGlyphs();
    }

    #endregion 

    protected override void PlaceAltars()
    {
        godTypeList.Remove(typeof(GodEarthmother));
        godTypeList.Remove(typeof(GodMysteraAnnur));
        godTypeList.Remove(typeof(GodJehoraJeheyu));
        godTypeList.Remove(typeof(GodGlowingGuardian));
        godTypeList.Remove(typeof(GodPactmaker));
        godTypeList.Remove(typeof(GodTikkiTooki));

        if (godTypeList.Count >= 1)
        {
            // extra reaches 2 before preparations are counted, and each Church_Conjunction slot
            // adds one more. The total is capped by the gods left, so one such slot with five gods
            // queues three altars.
            int extra = 1;
            extra += 1;
            foreach (BuildingSlot slot in InfoCarrier.GetInfoCarrier().Preparations)
            {
                if (slot.GetType() == typeof(Church_Conjunction))
                {
                    extra++;
                }
            }
            AddMultipleItemEvents(Mathf.Min(extra, godTypeList.Count), typeof(AltarSpawnEvent), new Chooser(godTypeList.ToArray(), false));
        }
    }


    public override void PlaceEnemies(float _placeWeight, float _upperBound)
    {
        // Reset again right before base placement reads it.
        bossTypeList.Clear();
        bossTypeList.Add(typeof(GoldAssassinBoss));

        // Prevent stair-lock-mighting
        int x = -1;
        int y = -1;
        // Scans every cell. If several tiles are both stairs and locked, the last one in scan
        // order is kept.
        for (int i = 0; i < myGrid.xBlocks; i++)
        {
            for (int j = 0; j < myGrid.yBlocks; j++)
            {
                if ((myGrid.GetGridFlags(new GridPos(i, j)) & GridFlags.IsStairs) > 0 && (myGrid.GetGridFlags(new GridPos(i, j)) & GridFlags.IsLocked) > 0)
                {
                    x = i;
                    y = j;
                }
            }
        }
        if (x > -1)
        {
            GridPos position = new GridPos(x, y);
            // Flagged occupied before base.PlaceEnemies runs, so the tile already counts as taken
            // during normal placement.
            myGrid.SetGridFlags(position, myGrid.GetGridFlags(position) | GridFlags.Occupied);
            EventManager.AddEvent(new EnemySpawnEvent(typeof(EasyAssassinBoss02), 5, myGrid, position, null));
        }

        base.PlaceEnemies(_placeWeight, _upperBound);
    }
}
