/*
 * Defines the easy sorcerer challenge: a dungeon builder, its map building, a goo blob enemy and a
 * quest. The dungeon sets its enemy bounds, slightly lowered toughness and a single goo blob boss
 * type. Its Build replaces the enemy list and builds an open-area level with the desert tileset.
 * It places no altars and swaps in a five-glyph pool. The quest completes after one clear and
 * queues SorcererQuest_02.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class EasySorcererDungeon : DungeonBuilderBase
{
    public EasySorcererDungeon()
    {
        enemyLowerBound = 0.5f;
        enemyUpperBound = 0.6f;
        enemyHealthToughness = 0.9f;
        enemyDamageToughness = 0.9f;
        // EasyGooBlobBoss is the only boss type registered here.
        bossTypeList.Add(typeof(EasyGooBlobBoss));
        trophyDrops = false;
        difficultyRating = Difficulty.Easy;
        introSongList.Clear();
        introSongList.Add("DesertIntro");
        normalSongList.Clear();
        normalSongList.Add("DesertLoop");
    }

    public override void Build(GridManager _gridManager, bool _isRoot)
    {
        base.Build(_gridManager, _isRoot);

        InfoCarrier.GetInfoCarrier().IsValueDungeon = false;

        enemyTypeList.Clear();
        // The list is replaced after base.Build and before BuildLevel. It includes the goo blob
        // variant defined below.
        enemyTypeList.Add(typeof(EasySorcererGooBlob));
        enemyTypeList.Add(typeof(Serpent));
        enemyTypeList.Add(typeof(AnimatedArmour));
        enemyTypeList.Add(typeof(Goat));
        BuildLevel(_gridManager, new OpenAreaGenerator(30, 18, 18, 2, 2, true), new DesertTileset(), _isRoot);
    }

    protected override void PlaceAltars()
    {
        // No altars are placed in this dungeon.
        return;
    }
    public override void SetGlyphs()
    {
        base.SetGlyphs();
        // Assigned after base.SetGlyphs, so the base pool is discarded and these five glyph types,
        // each listed once, are used.
        glyphPool = new List<Type> {
            typeof(FireballGlyph),
            typeof(KnockBackGlyph),
            typeof(MightGlyph),
            typeof(FirstStrikeGlyph),
            typeof(PetrifyGlyph)
        };
    }
}

/// <summary>
/// Map entry for the easy sorcerer dungeon, creating its own EasySorcererDungeon instance at map
/// position (13.3, 8).
/// </summary>
public class EasySorcererDungeon_Building : DungeonBuildingBase
{
    public EasySorcererDungeon_Building()
    {
        name = TextManager.getTextManager().GetText("Dungeon_EasySorcerer_Name");
        description = TextManager.getTextManager().GetText("Dungeon_EasySorcerer_Desc");
        dungeon = new EasySorcererDungeon();
        mapPos = new UnityEngine.Vector2(13.3f, 8f);
    }

}

/// <summary>
/// Goo blob variant with base health and damage. It gets a hue shift and a PhysicalResistEffect
/// built with 40f and 100.
/// </summary>
public class EasySorcererGooBlob : EnemyBase
{
    public EasySorcererGooBlob(int _level) : base(_level)
    {
        name = textManager.GetText("EnemyName_EasySorcererGooBlob");
        spriteNumber = 8193;
        hueShift = 0.3f;

        Effects.AddEffectInstance(typeof(PhysicalResistEffect), new PhysicalResistEffect(Effects, 40f, 100));
    }
}

/// <summary>
/// Hidden sorcerer-only quest worth 250. It reuses the dungeon's description text and queues
/// SorcererQuest_02 on completion.
/// </summary>
public class EasySorcererQuest : VictoryQuestBase
{
    public EasySorcererQuest() : base()
    {
        active = true;
        hidden = true;
        classList.Add(typeof(ClassSorcerer));
        prepListBan = false;
        reward = 250;

        dungeonGoal.Add(typeof(EasySorcererDungeon), 1);

        this.AddCompletionEvent(typeof(QuestQueueEvent), typeof(SorcererQuest_02));

        name = TextManager.getTextManager().GetText("Quest_EasySorcerer_Name");
        description = TextManager.getTextManager().GetText("Dungeon_EasySorcerer_Desc");
    }

    public override void DoCompletionToast()
    {
        List<ToastInfoPanelBase> pList = new List<ToastInfoPanelBase>();
        pList.Add(ToastInfoTextPanel.CreateNew(TextManager.getTextManager().GetText("Quest_EasySorcerer_Completion")));
        EventManager.AddEvent(new UIToastAddEvent(ToastQuestPanel.CreateNew(this, pList)));
    }
}
