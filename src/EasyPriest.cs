/*
 * Defines the easy priest challenge: a boss, a dungeon builder, an event handler, a quest and a
 * warlock enemy. The dungeon builds a symmetric necro level with no altars or shops and a fixed
 * glyph pool. After the base pickups are populated, it swaps every mana potion pickup for a health
 * potion, then adds a zombie dog, a chainsaw and a shotgun item. EasyPriestHandler shows a speech
 * bubble above the player the first time a health potion is quaffed. The quest needs one clear of
 * the dungeon and then queues the next priest quest.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Boss with four times base health and 1.5x damage, magic damage and a death-gaze strike effect
/// built with 1.0f.
/// </summary>
public class EasyPriestBoss : EnemyBoss
{
    public EasyPriestBoss(int _level) : base(_level)
    {


        description = textManager.GetText("EnemyBossDescription_BronzePriest");
        location = textManager.GetText("EnemyBossLocation_BronzePriest");
        name = textManager.GetText("EnemyBossName_EasyPriest");
        speech = textManager.GetText("EnemyBossSpeech_EasyPriest");

        spriteNumber = 5124;

        Effects.AddEffect(typeof(MagicDamageEffect));
        effects.AddEffectInstance(typeof(DeathGazeStrikeEffect), new DeathGazeStrikeEffect(effects, 1.0f));
    }
    protected override void SetupLife()
    {
        base.SetupLife();
        // Health is refilled to the new maximum. For example, a base of 25 becomes 100/100.
        HealthMax = HealthMax * 4;
        Health = HealthMax;
    }
    protected override void SetupDamage()
    {
        base.SetupDamage();
        // The cast truncates. For example, 13 * 1.5 = 19.5 gives 19.
        Damage = (int)(Damage * 1.5);
    }
}
public class EasyPriestDungeon : DungeonBuilderBase
{

    public EasyPriestDungeon()
    {
        // No toughness values or boss level are set here, so whatever DungeonBuilderBase holds for
        // those is kept.
        enemyLowerBound = 0.5f;
        enemyUpperBound = 0.6f;
        bossTypeList.Add(typeof(EasyPriestBoss));
        trophyDrops = false;
        difficultyRating = Difficulty.Easy;
        introSongList.Clear();
        introSongList.Add("TundraIntro");
        normalSongList.Clear();
        normalSongList.Add("TundraLoop");
    }

    public override void Build(GridManager _gridManager, bool _isRoot)
    {
        // Same order as the other easy dungeons: the base build first, then the enemy list is
        // replaced before BuildLevel.
        base.Build(_gridManager, _isRoot);

        InfoCarrier.GetInfoCarrier().IsValueDungeon = false;

        enemyTypeList.Clear();
        enemyTypeList.Add(typeof(Zombie));
        enemyTypeList.Add(typeof(Wraith));
        enemyTypeList.Add(typeof(Vampire));
        enemyTypeList.Add(typeof(EasyPriestWarlock));
        BuildLevel(_gridManager, new SymmetryGenerator(20, 20, 2, 2, false, true), new NecroTileset(), _isRoot);
        // Registers the handler that watches for QuaffHealthPotionEvent.
        EventManager.AddHandler(new EasyPriestHandler());
    }
    protected override void PlaceAltars()
    {
        // No altars are placed in this dungeon.
        return;
    }
    public override void PlaceShops()
    {
        // no code added, should not have shops
    }
    public override void SetGlyphs()
    {
        base.SetGlyphs();
        // Assigned after base.SetGlyphs, so the pool the base set is discarded and these five
        // glyph types, each listed once, are used instead.
        glyphPool = new List<Type> {
            typeof(FirstStrikeGlyph),
            typeof(PetrifyGlyph),
            typeof(WallBlastGlyph),
            typeof(MightGlyph),
            typeof(SummonGlyph)
        };
    }
    public override void PopulatePickups()
    {
        // Runs the base first so that itemList already holds the default pickups before the mana
        // potions are swapped out.
        base.PopulatePickups();

        // Matches are collected first and removed in a second loop, because removing from a List
        // while a foreach is enumerating it throws InvalidOperationException.
        List<SpawnPickupEventBase> deadEvents = new List<SpawnPickupEventBase>();

        //Remove mana potions
        foreach (SpawnPickupEventBase _event in itemList)
        {
            // Matches only when both the event type and the item type are exact; subclasses are
            // left in place.
            if (_event.GetType() == typeof(ItemSpawnEvent) && ((ItemSpawnEvent)_event).item.GetType() == typeof(ManaPotionItem))
            {
                deadEvents.Add(_event);
            }
        }

        //Replace mana potions with health potions
        foreach (SpawnPickupEventBase deadEvent in deadEvents)
        {
            itemList.Remove(deadEvent);

            if (deadEvent is ItemSpawnEvent && ((ItemSpawnEvent)deadEvent).item.GetType() == typeof(ManaPotionItem))
            {
                // Makes one health-potion AddItemEvent call for each removed mana potion. For
                // example, three mana potions are replaced by three health potion events.
                AddItemEvent(typeof(ItemSpawnEvent), MakeTypeChooser(typeof(HealthPotionItem)));
            }
        }
    }
    protected override void FinalisePickups()
    {
        // Each of the three items is chosen through a type chooser and queued at GridPos(-1, -1)
        // before the base finalisation runs.
        InventoryItem zombieDog = (InventoryItem)MakeTypeChooser(typeof(ZombieDogItem)).MakeChoice();
        AddItemEvent(typeof(ItemSpawnEvent), new object[] { zombieDog }, new GridPos(-1, -1));

        InventoryItem priestChainsaw = (InventoryItem)MakeTypeChooser(typeof(PriestChainsawItem)).MakeChoice();
        AddItemEvent(typeof(ItemSpawnEvent), new object[] { priestChainsaw }, new GridPos(-1, -1));

        InventoryItem priestShotgun = (InventoryItem)MakeTypeChooser(typeof(PriestShotgunItem)).MakeChoice();
        AddItemEvent(typeof(ItemSpawnEvent), new object[] { priestShotgun }, new GridPos(-1, -1));

        base.FinalisePickups();
    }
}

/// <summary>
/// Handler that reacts to QuaffHealthPotionEvent, registered by EasyPriestDungeon.
/// </summary>
public class EasyPriestHandler : GameEventHandler
{
    bool triggered = false;

    public EasyPriestHandler() : base(5)
    {
        typeList.Add(typeof(QuaffHealthPotionEvent));
    }

    public virtual void ProcessGameEvent(QuaffHealthPotionEvent _event)
    {
        // The triggered flag makes the sign appear only on the first potion quaffed while this
        // handler instance is alive; later quaffs do nothing.
        if (!triggered)
        {
            triggered = true;
            string signText = TextManager.getTextManager().GetText("DungeonSign_EasyPriest");

            // No portrait is passed. The bubble is centred on the player's cell plus the current
            // grid's world offset.
            SpeechBubblePanel newBubble = SpeechBubblePanel.CreateNew(signText, null,
        ImageAlign.left,
        new Vector2(GameManager.player.GridPosX + 0.5f + GameManager.gridManager.CurrentGrid.transform.position.x, GameManager.player.GridPosY +
                0.5f + GameManager.gridManager.CurrentGrid.transform.position.y),
        SpeechBubbleAlign.none,
        SpeechBubbleType.speech );

            // The new bubble is also registered as a popup panel through an event.
            EventManager.AddEvent( new UIRegisterPopupPanelEvent(newBubble));

        }
    }

}

/// <summary>
/// Hidden priest-only quest worth 150. It completes after one clear of EasyPriestDungeon and queues
/// PriestQuest_02_Intro; unlike the paladin quest, it sets no hint.
/// </summary>
public class EasyPriestQuest : VictoryQuestBase
{
    public EasyPriestQuest() : base()
    {
        active = true;
        hidden = true;
        prepListBan = false;
        classList.Add( typeof( ClassPriest ) );
        reward = 150;

        dungeonGoal.Add(typeof(EasyPriestDungeon), 1);

        this.AddCompletionEvent(typeof(QuestQueueEvent), typeof(PriestQuest_02_Intro) );

        name = TextManager.getTextManager().GetText("Quest_EasyPriest_Name");
        description = TextManager.getTextManager().GetText("Quest_EasyPriest_Description");
    }

    public override void DoCompletionToast()
    {
        List<ToastInfoPanelBase> pList = new List<ToastInfoPanelBase>();
        pList.Add(ToastInfoTextPanel.CreateNew(TextManager.getTextManager().GetText("Quest_EasyPriest_Completion")));
        EventManager.AddEvent(new UIToastAddEvent(ToastQuestPanel.CreateNew(this, pList)));
    }
}

/// <summary>
/// Warlock enemy that uses the same sprite number, magic damage and death-gaze effect as
/// EasyPriestBoss but keeps base health.
/// </summary>
public class EasyPriestWarlock : EnemyBase
{
    public EasyPriestWarlock(int _level) : base(_level)
    {
        name = textManager.GetText("EnemyName_EasyPriestWarlock");

        spriteNumber = 5124;

        Effects.AddEffect(typeof(MagicDamageEffect));
        effects.AddEffectInstance(typeof(DeathGazeStrikeEffect), new DeathGazeStrikeEffect(effects, 1.0f));
    }
    protected override void SetupDamage()
    {
        base.SetupDamage();
        // The cast truncates. For example, 20 * 1.35 = 27.
        Damage = (int)(Damage * 1.35);
    }
}
