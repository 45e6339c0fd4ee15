/*
 * Defines the easy tutorial dungeon and the building that offers it on the map. The dungeon takes
 * its enemy roster from InfoCarrier instead of a fixed list, uses a goblin boss at a set level and
 * registers SimpleDungeonHandler. It also queues three fixed item pickups before the base
 * finalises the rest.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// This class is a override of the DungeonBuilderBase class.
/// A simple tutorial dungeon with a goblin boss.
/// </summary>
public class SimpleDungeon01 : DungeonBuilderBase
{
    public SimpleDungeon01()
    {
        enemyLowerBound = 0.85f;
        enemyUpperBound = 0.40f;
        enemyHealthToughness = 0.8f;
        enemyDamageToughness = 0.8f;
        bossLevel = 8;
        bossTypeList.Add(typeof(GoblinBoss));
        randomDraw = true;

        difficultyRating = Difficulty.Easy;
        introSongList.Clear();
        introSongList.Add("TutorialIntro");
        normalSongList.Clear();
        normalSongList.Add("TutorialLoop");
    }

    /// <summary>
    /// Builds the level. 
    /// </summary>
    public override void Build(GridManager _gridManager, bool _isRoot)
    {
        base.Build(_gridManager, _isRoot);
        enemyTypeList.Clear();

        // The roster is copied from InfoCarrier's EnemyTypes, so this level's enemies follow
        // whatever was stored there.
        enemyTypeList.AddRange(InfoCarrier.GetInfoCarrier().EnemyTypes);

        base.BuildLevel(_gridManager, new StandardGenerator(20, 20, 3, 3, false), new DungeonTileset(), _isRoot);

        EventManager.AddHandler(new SimpleDungeonHandler());
    }

    protected override void FinalisePickups()
    {
        // These three spawns are queued before base.FinalisePickups runs, each through a chooser
        // that holds a single type.
        AddItemEvent(typeof(ItemSpawnEvent), new object[] { MakeTypeChooser(typeof(FineSwordItem)) }, new GridPos(-1, -1));
        AddItemEvent(typeof(ItemSpawnEvent), new object[] { MakeTypeChooser(typeof(HealthPendantItem)) }, new GridPos(-1, -1));
        AddItemEvent(typeof(ItemSpawnEvent), new object[] { MakeTypeChooser(typeof(ManaPendantItem)) }, new GridPos(-1, -1));
        base.FinalisePickups();
    }
}

public class SimpleDungeon01_Building : DungeonBuildingBase
{
    public SimpleDungeon01_Building()
    {
        name = TextManager.getTextManager().GetText("Dungeon_Simple01_Name");
        description = TextManager.getTextManager().GetText("Dungeon_Simple01_Desc");

        dungeon = new SimpleDungeon01();
        mapPos = new Vector2(13.3f, 8f);
        layerButtonName = "HobblersHold";
        flagsOn.SetFlag(108, true);
        silverFlags.SetFlag(111, true);
        goldFlags.SetFlag(112, true);
    }
}
