/*
 * Sets up a river-layout level with a fixed five-type enemy roster, one boss type, a curated shop
 * stock and a narrowed altar choice. Build registers SilverTinkerHandler and, once BuildLevel has
 * produced the grid, posts a ShiftingDungeonEvent carrying it. That handler then records tiles
 * from the grid and opens the ones nearest the player as enemies die. PlaceShops and PlaceAltars
 * replace the base item and god selection before the base class, or the altar events, take over.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

/// <summary>
/// This class is a override of the DungeonBuilderBase class.
/// The level is a river layout whose walls shift as enemies die.
/// </summary>
public class SilverTinkerDungeon : DungeonBuilderBase
{
    public SilverTinkerDungeon()
    {
        enemyHealthToughness = 1.1f;
        enemyDamageToughness = 1.0f;

        bossTypeList.Clear();
        bossTypeList.Add(typeof(SilverTinkerBoss));

        regionPool.Clear();

        introSongList.Clear();
        introSongList.Add("DesertIntro2");
        normalSongList.Clear();
        normalSongList.Add("DesertLoop2");
    }

    /// <summary>
    /// Builds the level. 
    /// </summary>
    public override void Build(GridManager _gridManager, bool _isRoot)
    {
        base.Build(_gridManager, _isRoot);

        InfoCarrier.GetInfoCarrier().IsValueDungeon = false;

        enemyTypeList.Clear();
        enemyTypeList.Add(typeof(Zombie));
        enemyTypeList.Add(typeof(Shade));
        enemyTypeList.Add(typeof(ThrallBandit));

        enemyTypeList.Add(typeof(Wraith));
        enemyTypeList.Add(typeof(Vampire));

        EventManager.AddHandler(new SilverTinkerHandler());

        base.BuildLevel(_gridManager, new StandardRiverGenerator(18, 18, 3, 3, 2), new NecroTileset(), _isRoot);
        // Posted after BuildLevel so myGrid holds the finished level when the handler scans it for
        // passable tiles.
        EventManager.AddEvent(new ShiftingDungeonEvent(myGrid));

    }

    public override void PlaceShops()
    {
        InfoCarrier ic = InfoCarrier.GetInfoCarrier();

        // With no shops the inherited item list is left untouched; otherwise it is replaced by
        // this fixed list before the base places shops.
        if (ic.ShopCount > 0)
        {
            ic.ShopItemTypes.Clear();
            ic.ShopItemTypes.Add(typeof(CrackedVampireSwordItem));
            ic.ShopItemTypes.Add(typeof(CrackedZotOrbItem));
            ic.ShopItemTypes.Add(typeof(CursedSwordItem));
            ic.ShopItemTypes.Add(typeof(CurseScrollItem));
            ic.ShopItemTypes.Add(typeof(FakeBeardItem));
            ic.ShopItemTypes.Add(typeof(BoundSwordItem));
            ic.ShopItemTypes.Add(typeof(HealthPendantItem));
            ic.ShopItemTypes.Add(typeof(ManaPendantItem));
            ic.ShopItemTypes.Add(typeof(SpoonItem));
            ic.ShopItemTypes.Add(typeof(FineSwordItem));
            ic.ShopItemTypes.Add(typeof(BloodySigilItem));
            ic.ShopItemTypes.Add(typeof(CompressionSealItem));
            ic.ShopItemTypes.Add(typeof(CompressionSealItem));
        }

        base.PlaceShops();
    }

    protected override void PlaceAltars()
    {
        // List.Remove does nothing for gods already absent, so these lines only narrow whatever
        // list the base supplied.
        godTypeList.Remove(typeof(GodJehoraJeheyu));
        godTypeList.Remove(typeof(GodDracul));
        godTypeList.Remove(typeof(GodGlowingGuardian));
        godTypeList.Remove(typeof(GodPactmaker));
        godTypeList.Remove(typeof(GodTikkiTooki));
        godTypeList.Remove(typeof(GodBinlor));

        if (godTypeList.Count >= 1)
        {
            // by default two altars
            int altarCount = 2;

            // if a Conjunction shard was preparated, add one more altar
            foreach (BuildingSlot prep in InfoCarrier.GetInfoCarrier().Preparations)
            {
                if (prep.GetType() == typeof(Church_Conjunction))
                {
                    altarCount++;
                }
            }

            // Each Conjunction preparation adds one altar, capped by the gods left and drawn
            // without repeats: one such preparation with two gods remaining gives Math.Min(3, 2) =
            // 2 altars.
            AddMultipleItemEvents(Math.Min(altarCount, godTypeList.Count), typeof(AltarSpawnEvent),
                new Chooser(godTypeList.ToArray(), _choiceRepeats: false));
        }
    }

}
