/*
 * Defines a hard cave dungeon, its map building and its victory quest, plus an event handler for
 * the mine goblin boss fight. The dungeon constructor sets regions, bosses and music. Build runs
 * the base build, sets the enemy roster, generates the level with a cave generator and tileset,
 * and then registers a SpawnCaveHandler with the EventManager. That handler reacts to two event
 * types. A foreman event shows a speech bubble over the actor. The death of either helper boss
 * strips immunities from every MineGoblinBoss on the grid stack and damages the other helper.
 */
using System;
using System.Linq;
using UnityEngine;

/// <summary>
/// A subclass of DungeonBuilderBase.
/// </summary>
public class SpawnCaveDungeon : DungeonBuilderBase
{
    public SpawnCaveDungeon() 
    {
        enemyLowerBound = 0.7f;
        enemyUpperBound = 0.6f;
        enemyHealthToughness = 1.3f;
        enemyDamageToughness = 1.3f;

        regionPool.Add(typeof(GlobalRegion01));
        regionPool.Add(typeof(ForestRegion01));
        regionPool.Add(typeof(ForestRegion02));
        
        bossTypeList.Add(typeof(MineGoblinBoss2));
        bossTypeList.Add(typeof(MineGoblinBoss1));
        bossTypeList.Add(typeof(MineGoblinBoss));

        difficultyRating = Difficulty.Hard;

        // Clearing before adding leaves exactly one intro track and one loop track, replacing any
        // entries already in the lists.
        introSongList.Clear();
        introSongList.Add("HavendaleIntro");

        normalSongList.Clear();
        normalSongList.Add("HavendaleLoop");
    }

    public override void Build(GridManager _gridManager, bool _isRoot)
    {
        // The base build runs first, so the roster set below replaces any enemy types already in
        // enemyTypeList.
        base.Build(_gridManager, _isRoot);

        enemyTypeList.Clear();
        enemyTypeList.Add(typeof(CaveSerpent));
        enemyTypeList.Add(typeof(GooBlob));
        enemyTypeList.Add(typeof(Minotaur));
        enemyTypeList.Add(typeof(Wraith));
        enemyTypeList.Add(typeof(Goblin));

        // Trimming runs before the random extra type is added, so that extra type is never removed
        // by it.
        TrimEnemiesSelectively();

        // Unity's integer Range excludes its upper bound, so roll is a valid index into EnemyTypes
        // as long as that collection holds at least one entry.
        int roll = UnityEngine.Random.Range(0, InfoCarrier.GetInfoCarrier().EnemyTypes.Count);
        enemyTypeList.Add(InfoCarrier.GetInfoCarrier().EnemyTypes[roll]);

        BuildLevel(_gridManager, new CaveGenerator(), new DeepCaveTileset(), _isRoot);

        // A new handler is registered on each Build call.
        EventManager.AddHandler(new SpawnCaveHandler());
    }
}

public class SpawnCaveDungeon_Building : DungeonBuildingBase
{
    public SpawnCaveDungeon_Building()
    {
        name = TextManager.getTextManager().GetText("Dungeon_SpawnCave_Name");
        description = TextManager.getTextManager().GetText("Dungeon_SpawnCave_Desc");
        dungeon = new SpawnCaveDungeon();

        mapPos = new Vector2(2.3f, 5.5f);
        layerButtonName = "smMagmaMines";
        layerButtonName_large = "MagmaMines";

        // The flag index set on flagsOn is also set on flagsOff_large, while the large variant
        // switches on a different index.
        flagsOn.SetFlag(78, true);
        flagsOff_large.SetFlag(78, true);
        flagsOn_large.SetFlag(79, true);

        silverFlags.SetFlag(82, true);
        goldFlags.SetFlag(83, true);
    }
}

public class SpawnCaveHandler : GameEventHandler
{
    public SpawnCaveHandler()
		: base (5)
	{
        // Registers the two event types handled by the ProcessGameEvent overloads below.
        typeList.Add(typeof(EnemyDeathEvent));
        typeList.Add(typeof(GoblinForemanEvent));
	}

    public virtual void ProcessGameEvent(GoblinForemanEvent _event)
    {
        string text = TextManager.getTextManager().GetText("EnemyBossSpeech_MineGoblinTalk");
        // The anchor is the centre of the actor's cell (+0.5 on each axis) offset by the current
        // grid's world position. For example, cell (3,4) with the grid at (1,0) gives (4.5,4.5).
        Vector2 anchor = new Vector2(_event.actor.GridPosX + 0.5f + GameManager.gridManager.CurrentGrid.transform.position.x,
                                     _event.actor.GridPosY + 0.5f + GameManager.gridManager.CurrentGrid.transform.position.y);
        SpeechBubblePanel.CreateNew(text, _event.actor.GetPortrait(2, 2), ImageAlign.left, anchor, SpeechBubbleAlign.none, SpeechBubbleType.speech);
    }

    public virtual void ProcessGameEvent(EnemyDeathEvent _event)
    {
        // Only the two helper bosses trigger anything here; the death of MineGoblinBoss itself or
        // of any other enemy changes nothing.
        if (_event.enemy.GetType() == typeof(MineGoblinBoss1) || _event.enemy.GetType() == typeof(MineGoblinBoss2))
        {
            // Every level in the grid stack is scanned cell by cell, not only the current grid, so
            // bosses on any stacked level are affected.
            foreach (GridLevel level in GameManager.gridManager.GridStack)
            {
                for (int i = 0; i < level.xBlocks; ++i)
                {
                    for (int j = 0; j < level.yBlocks; ++j)
                    {
                        if (level.IsEnemy(i, j))
                        {
                            EnemyBase enemyBase = level.GetEnemy(i, j);
                            if (enemyBase.GetType() == typeof(MineGoblinBoss))
                            {
                                // A MineGoblinBoss1 death removes the physical immunity and a
                                // MineGoblinBoss2 death removes the magic one, so both helpers
                                // must die before both immunities are gone.
                                if (_event.enemy.GetType() == typeof(MineGoblinBoss1))
                                {
                                    enemyBase.Effects.RemoveEffect(typeof(ImmunePhysicalEffect));
                                }
                                if (_event.enemy.GetType() == typeof(MineGoblinBoss2))
                                {
                                    enemyBase.Effects.RemoveEffect(typeof(ImmuneMagicEffect));
                                }
                                // Pacifist is removed on either helper's death if the boss still
                                // has it.
                                if (enemyBase.Effects.CheckEffect(typeof(PacifistEffect)))
                                {
                                    enemyBase.Effects.RemoveEffect(typeof(PacifistEffect));
                                }
                                // The cast-fail animation is queued at each main boss's cell, once
                                // per boss found.
                                EventManager.AddEvent(new AnimCastFailEvent(new GridPos(enemyBase.GridPosX, enemyBase.GridPosY), 0));
                            }
                            // Whichever helper died, every helper of the other type takes 999
                            // non-lethal damage. For example, a MineGoblinBoss1 death hits each
                            // MineGoblinBoss2 found.
                            if (enemyBase.GetType() == typeof(MineGoblinBoss1) && _event.enemy.GetType() == typeof(MineGoblinBoss2))
                            {
                                enemyBase.TakeNonLethalDamage(999);
                            }
                            if (enemyBase.GetType() == typeof(MineGoblinBoss2) && _event.enemy.GetType() == typeof(MineGoblinBoss1))
                            {
                                enemyBase.TakeNonLethalDamage(999);
                            }
                        }
                    }
                }
            }
        }
    }
}

public class SpawnCaveQuest01 : VictoryQuestBase
{
    public SpawnCaveQuest01()
    {
        // The quest needs one completion of SpawnCaveDungeon.
        dungeonGoal.Add(typeof(SpawnCaveDungeon), 1);

        active = true;
        hidden = false;
        anyOneDungeon = false;
        minClassCount = 4;
        rewardItem = new BattleMageItem();

        name = TextManager.getTextManager().GetText("Quest_SpawnCave01_Name");
        description = TextManager.getTextManager().GetText("Quest_SpawnCave01_Description");

        buildingPos = new Vector2(1.3f, 5.5f);
    }
}
