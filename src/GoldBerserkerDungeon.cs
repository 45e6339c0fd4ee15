/*
 * Builds the gold berserker dungeon. The constructor turns off trophy drops, limits bosses to
 * GoldBerserkerBoss, raises enemy health and damage toughness to 1.1, clears child dungeons and
 * region pools and sets grotto music. Build runs the base build, replaces the enemy pool with five
 * types and builds an island level on the necro tileset. PlaceAltars removes seven gods and queues
 * up to two altars. FinalisePickups moves any Mystera Annur altar next to the player before base
 * finalising.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class GoldBerserkerDungeon : DungeonBuilderBase
{
    
    public GoldBerserkerDungeon()
    {
        trophyDrops = false;
        bossTypeList.Clear();
        bossTypeList.Add(typeof(GoldBerserkerBoss));

        enemyHealthToughness = 1.1f;
        enemyDamageToughness = 1.1f;

        childDungeons.Clear();
        regionPool.Clear();
        secretRegionPool.Clear();

        introSongList.Clear();
        introSongList.Add("GrottoIntro");
        normalSongList.Clear();
        normalSongList.Add("GrottoLoop");
        
    }

    public override void Build(GridManager _gridManager, bool _isRoot)
    {
        base.Build(_gridManager, _isRoot);

        InfoCarrier.GetInfoCarrier().IsValueDungeon = false;

        // Cleared after base.Build, so these five types replace whatever enemy list the base set
        // up.
        enemyTypeList.Clear();
        enemyTypeList.Add(typeof(GooBlob));
        enemyTypeList.Add(typeof(ThrallBandit));
        enemyTypeList.Add(typeof(Succubus));
        enemyTypeList.Add(typeof(SteelGolem));
        enemyTypeList.Add(typeof(DoomArmour));

        base.BuildLevel(_gridManager, new IslandGenerator(20, 20, 3.0f, 4.0f, false, true, 0, true), new NecroTileset(), _isRoot);
    }

    protected override void PlaceAltars()
    {
        godTypeList.Remove(typeof(GodDracul));
        godTypeList.Remove(typeof(GodEarthmother));
        godTypeList.Remove(typeof(GodBinlor));
        godTypeList.Remove(typeof(GodGlowingGuardian));
        godTypeList.Remove(typeof(GodTikkiTooki));
        godTypeList.Remove(typeof(GodTaurog));
        godTypeList.Remove(typeof(GodJehoraJeheyu));
        if (godTypeList.Count >= 1)
        {
            int extra = 0;
            // extra stays 0, so two altars are queued, or fewer if under two gods remain.
            AddMultipleItemEvents(Mathf.Min(extra + 2, godTypeList.Count), typeof(AltarSpawnEvent), new Chooser(godTypeList.ToArray(), false));
        }
    }

    protected override void FinalisePickups()
    {
        bool altarFlag = false;
        foreach (SpawnPickupEventBase item in ItemList)
        {
            if (item.GetType() == typeof(AltarSpawnEvent))
            {
                AltarSpawnEvent altarEvent = (AltarSpawnEvent)item;
                // Only a Mystera Annur altar is repositioned; other altar events keep their
                // positions.
                if (altarEvent.god.GetType() == typeof(GodMysteraAnnur))
                {
                    altarFlag = true;
                    // Range(0, 2) returns 0 or 1. (0 - 0.5) * 4 floors to -2 and (1 - 0.5) * 4 to
                    // 2, so each axis lands two tiles either side of the player, on one of four
                    // diagonal tiles.
                    int altarX = UnityEngine.Random.Range(0, 2);
                    altarX = Mathf.FloorToInt((altarX - 0.5f) * 4) + GameManager.player.GridPosX;
                    int altarY = UnityEngine.Random.Range(0, 2);
                    altarY = Mathf.FloorToInt((altarY - 0.5f) * 4) + GameManager.player.GridPosY;
                    int retries = 0;
                    // Tiles that disallow items are retried up to 25 counted times. Out-of-bounds
                    // candidates are not counted, and after 25 counted misses the last candidate
                    // is kept.
                    while (!MyGrid.AllowsItems(altarX, altarY) && retries < 25)
                    {
                        if (retries < 25)
                        {
                            retries++;
                        }
                        altarX = UnityEngine.Random.Range(0, 2);
                        altarX = Mathf.FloorToInt((altarX - 0.5f) * 4) + GameManager.player.GridPosX;
                        altarY = UnityEngine.Random.Range(0, 2);
                        altarY = Mathf.FloorToInt((altarY - 0.5f) * 4) + GameManager.player.GridPosY;
                        if (!MyGrid.InBounds(altarX, altarY))
                        {
                            retries--;
                        }
                    }
                    altarEvent.gridX = altarX;
                    altarEvent.gridY = altarY;
                }
            }
        }
        base.FinalisePickups();
    }
}
