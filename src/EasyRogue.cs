/*
 * Defines the easy rogue challenge: a dungeon builder, the map building that opens it, and a
 * quest. The dungeon builds a labyrinth level with a dungeon tileset and a five-type enemy list,
 * and its boss list holds two bandit boss types. After the level is built, the player is handed a
 * WallCrunchItem through an inventory event. The dungeon places no altars and swaps in its own
 * glyph pool. The quest completes after one clear and queues RogueQuest_02.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class EasyRogueDungeon : DungeonBuilderBase
{
    public EasyRogueDungeon()
    {
        enemyLowerBound = 0.7f;
        enemyUpperBound = 0.3f;
        enemyHealthToughness = 0.9f;
        enemyDamageToughness = 0.9f;
        // Two boss types are registered as candidates, instead of one as in the other easy
        // dungeons.
        bossTypeList.Add(typeof(EasyBanditBoss01));
        bossTypeList.Add(typeof(EasyBanditBoss02));
        trophyDrops = false;
        difficultyRating = Difficulty.Easy;
        introSongList.Clear();
        introSongList.Add("DenIntro");
        normalSongList.Clear();
        normalSongList.Add("DenLoop");
    }

    public override void Build(GridManager _gridManager, bool _isRoot)
    {
        base.Build(_gridManager, _isRoot);

        InfoCarrier.GetInfoCarrier().IsValueDungeon = false;

        enemyTypeList.Clear();
        enemyTypeList.Add(typeof(Bandit));
        enemyTypeList.Add(typeof(MeatMan));
        enemyTypeList.Add(typeof(Serpent));
        enemyTypeList.Add(typeof(Minotaur));
        enemyTypeList.Add(typeof(Goblin));
        // The enemy list is replaced after base.Build and before BuildLevel, in the same order as
        // the other easy dungeons.
        BuildLevel(_gridManager, new LabyrinthGenerator(false), new DungeonTileset(), _isRoot);

        // Give player this item so they can only learn about the realities of the Thief
        // they don't really have to use it. 
        InventoryItem newItem = new WallCrunchItem();
        // The item is added through an event aimed at GameManager.player, not placed on the grid.
        EventManager.AddEvent(new InventoryAddItemEvent(GameManager.player, newItem));
    }
    protected override void PlaceAltars()
    {
        return;
    }

    public override void SetGlyphs()
    {
        base.SetGlyphs();
        // WallBlastGlyph is listed twice, so it holds two of the five pool entries.
        glyphPool = new List<Type> {
        typeof(WallBlastGlyph),
        typeof(WallBlastGlyph),
        typeof(SwapGlyph),
        typeof(MightGlyph),
        typeof(KnockBackGlyph)
    };
    }
}

/// <summary>
/// Map entry for the easy rogue dungeon. It owns its own EasyRogueDungeon instance and sits at map
/// position (13.3, 8), the same position used by the sorcerer building.
/// </summary>
public class EasyRogueDungeon_Building : DungeonBuildingBase
{
    public EasyRogueDungeon_Building()
    {
        name = TextManager.getTextManager().GetText("Dungeon_EasyRogue_Name");
        description = TextManager.getTextManager().GetText("Dungeon_EasyRogue_Desc");
        dungeon = new EasyRogueDungeon();
        mapPos = new UnityEngine.Vector2(13.3f, 8f);
    }

}

/// <summary>
/// Hidden rogue-only quest worth 250. It reuses the dungeon's description text and queues
/// RogueQuest_02 on completion.
/// </summary>
public class EasyRogueQuest : VictoryQuestBase
{
    public EasyRogueQuest() : base()
    {
        active = true;
        hidden = true;
        prepListBan = false;
        classList.Add(typeof(ClassRogue));
        reward = 250;

        dungeonGoal.Add(typeof(EasyRogueDungeon), 1);

        this.AddCompletionEvent(typeof(QuestQueueEvent), typeof(RogueQuest_02));

        name = TextManager.getTextManager().GetText("Quest_EasyRogue_Name");
        description = TextManager.getTextManager().GetText("Dungeon_EasyRogue_Desc");
    }

    public override void DoCompletionToast()
    {
        List<ToastInfoPanelBase> pList = new List<ToastInfoPanelBase>();
        pList.Add(ToastInfoTextPanel.CreateNew(TextManager.getTextManager().GetText("Quest_EasyRogue_Completion")));
        EventManager.AddEvent(new UIToastAddEvent(ToastQuestPanel.CreateNew(this, pList)));
    }
}
