/*
 * Cave dungeon built from two region types with fixed intro and loop songs. Each Build refills the
 * enemy types from InfoCarrier, softens enemies until StimulateEconomyQuest02 is complete, and
 * lays out an open-area level.
 */
using System.Collections.Generic;
using UnityEngine;

public class GnomeDungeon : DungeonBuilderBase
{
    public GnomeDungeon()
    {
        enemyLowerBound = 0.6f;
        enemyUpperBound = 0.55f;

        regionPool.Add(typeof(GlobalRegion01));
        regionPool.Add(typeof(CitySurroundsRegion01));
        // Less choke enemies than normal, since this is increased every dungeon level and makes it permanent.
        chokeEnemies = 3;
        chokePerLevel = true;

        // The lists are cleared before adding, so only these tracks remain, whatever the base put
        // in them.
        introSongList.Clear();
        introSongList.Add("DenIntro");
        normalSongList.Clear();
        normalSongList.Add("DenLoop");
    }


    public override void Build(GridManager _gridManager, bool _isRoot)
    {
        base.Build(_gridManager, _isRoot);

        // The list is cleared first, so repeated builds replace the enemy types rather than piling
        // them up.
        enemyTypeList.Clear();
        enemyTypeList.AddRange(InfoCarrier.GetInfoCarrier().EnemyTypes);

        // Health and damage toughness are set to 0.8 only while the quest is incomplete; after
        // completion, the base's values stay in place.
        if (KingdomManager.questManager.CompleteQuests.Contains(typeof(StimulateEconomyQuest02)) == false)
        {
            enemyHealthToughness = 0.8f;
            enemyDamageToughness = 0.8f;
        }

        Tileset tileset = new CaveTileset();
        // BuildLevel runs after base.Build and after the enemy and toughness setup above.
        base.BuildLevel(_gridManager, new OpenAreaGenerator(40, 20, 20, 2, 5, false), tileset, _isRoot);
    }
}
