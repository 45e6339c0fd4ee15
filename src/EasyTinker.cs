/*
 * Sets up the easy tinker run: a quest that targets EasyTinkerDungeon and carries TinkerQuest_02
 * as its completion event, the dungeon choosing enemies, music, shop stock and gold, its boss, and
 * a handler adding gold loss and boss growth. The dungeon's Build registers the handler, which
 * records the boss's grid when it spawns. Each melee-damage event then costs the player one gold
 * while any remains, and each LevelUpEvent respawns the boss one level higher, up to 10.
 */
using UnityEngine;
using System.Collections.Generic;

public class EasyTinkerQuest : VictoryQuestBase
{
    public EasyTinkerQuest()
    {
        active = true;
        hidden = true;
        prepListBan = false;

        classList.Add(typeof(ClassTinker));

        reward = 150;
        dungeonGoal.Add(typeof(EasyTinkerDungeon), 1);
        AddCompletionEvent(typeof(QuestQueueEvent), new object[] { typeof(TinkerQuest_02) });

        name = TextManager.getTextManager().GetText("Quest_EasyTinker_Name");
        description = TextManager.getTextManager().GetText("Quest_EasyTinker_Description");
    }

    public override void DoCompletionToast()
    {
        List<ToastInfoPanelBase> toastInfoList = new List<ToastInfoPanelBase>();
        toastInfoList.Add(ToastInfoTextPanel.CreateNew(TextManager.getTextManager().GetText("Quest_EasyTinker_Completion")));

        EventManager.AddEvent(new UIToastAddEvent(ToastQuestPanel.CreateNew(this, toastInfoList)));
    }
}

public class EasyTinkerDungeon : DungeonBuilderBase
{
    public EasyTinkerDungeon()
    {
        enemyLowerBound = 0.5f;
        enemyUpperBound = 0.6f;
        enemyHealthToughness = 0.9f;
        enemyDamageToughness = 0.9f;
        bossLevel = 5;

        bossTypeList.Add(typeof(EasyTinkerBoss));

        trophyDrops = false;

        difficultyRating = Difficulty.Easy;

        introSongList.Clear();
        introSongList.Add("TundraIntro");
        normalSongList.Clear();
        normalSongList.Add("TundraLoop");
    }

    public override void Build(GridManager _gridManager, bool _isRoot)
    {
        base.Build(_gridManager, _isRoot);

        // Set after base.Build, so this is the value in place when BuildLevel runs.
        InfoCarrier.GetInfoCarrier().IsValueDungeon = false;

        enemyTypeList.Clear();
        enemyTypeList.Add(typeof(Bandit));
        enemyTypeList.Add(typeof(Ratling));
        enemyTypeList.Add(typeof(EasyTinkerThief));
        enemyTypeList.Add(typeof(EasyTinkerAssassin));

        BuildLevel(_gridManager, new EasyMonkLabyrinthGenerator(true, 2, 45, true), new IceCaveTileset(), _isRoot);

        // A new handler is created on each Build, so its mainGrid starts out null every time.
        EventManager.AddHandler(new EasyTinkerHandler());
    }

    public override void PlaceShops()
    {
        InfoCarrier myInfoCarrier = InfoCarrier.GetInfoCarrier();
        // Stock is only changed when the carrier already has a positive ShopCount: 0 stays 0 with
        // no items added, otherwise the count becomes 15 before base.PlaceShops runs.
        if (myInfoCarrier.ShopCount > 0)
        {
            myInfoCarrier.ShopCount = 15;
            myInfoCarrier.ShopItemTypes.Add(typeof(CompressionSealItem));
            myInfoCarrier.ShopItemTypes.Add(typeof(HealthPendantItem));
            myInfoCarrier.ShopItemTypes.Add(typeof(FineSwordItem));
            myInfoCarrier.ShopItemTypes.Add(typeof(SpoonItem));
            myInfoCarrier.ShopItemTypes.Add(typeof(WallCrunchItem));
            myInfoCarrier.ShopItemTypes.Add(typeof(TowerShieldItem));
            myInfoCarrier.ShopItemTypes.Add(typeof(ManaPendantItem));
        }

        base.PlaceShops();
    }

    public override void PopulatePickups()
    {
        base.PopulatePickups();

        // Each pickup whose exact type is GoldSpawnEvent gets 2 more gold: an amount of 5 becomes
        // 7.
        foreach (SpawnPickupEventBase item in itemList)
        {
            if (item.GetType() == typeof(GoldSpawnEvent))
            {
                ((GoldSpawnEvent)item).amount += 2;
            }
        }
    }

    /// <summary>
    /// Empties the god list and does not call the base implementation.
    /// </summary>
    protected override void PlaceAltars()
    {
        godTypeList.Clear();
    }
}

public class EasyTinkerBoss : EnemyBoss
{
    public EasyTinkerBoss(int _level)
        : base(_level)
    {
        description = textManager.GetText("EnemyBossDescription_BronzeTinker");
        location = textManager.GetText("EnemyBossLocation_BronzeTinker");
        name = textManager.GetText("EnemyBossName_EasyTinker");
        speech = textManager.GetText("EnemyBossSpeech_EasyTinker");
        spriteName = "textures/Portraits/HumanFem/Rogue";
        spriteNumber = 37893;
        spriteFlip = true;

        dropItem = null;
        Effects.AddEffect(typeof(FirstStrikeEffect));
    }
}

public class EasyTinkerHandler : GameEventHandler
{
    private bool triggered;
    private GridLevel mainGrid;

    public EasyTinkerHandler()
        : base(5)
    {
        typeList.Add(typeof(EnemyDealMeleeDamageEvent));
        typeList.Add(typeof(EnemySpawnEvent));
        typeList.Add(typeof(LevelUpEvent));
    }

    public virtual void ProcessGameEvent(EnemySpawnEvent _event)
    {
        if (_event.enemyType == typeof(EasyTinkerBoss))
        {
            // Remembers the grid the boss spawned on; later level-ups scan only this grid.
            mainGrid = _event.parentLevel;
        }
    }

    public virtual void ProcessGameEvent(EnemyDealMeleeDamageEvent _event)
    {
        // Runs for any melee hit event, whether or not it dealt damage, and takes 1 gold each time
        // while the player has any.
        if (GameManager.player.Gold > 0)
        {
            EventManager.AddEvent(new SpendGoldEvent(GameManager.player, 1));
        }

    }

    public virtual void ProcessGameEvent(LevelUpEvent _event)
    {
        // Needs mainGrid to have been set by a boss spawn first; while it is null this loop
        // throws. Otherwise it visits every cell of that grid.
        for (int i = 0; i < mainGrid.xBlocks; i++)
        {
            for (int j = 0; j < mainGrid.yBlocks; j++)
            {
                EnemyBase enemy = mainGrid.GetEnemy(i, j);
                if (enemy != null)
                {
                    // A boss below level 10 is replaced in the same cell at level + 1: 5 becomes
                    // 6, and 9 becomes 10, after which it stops growing.
                    if (enemy.GetType() == typeof(EasyTinkerBoss) && enemy.Level < 10)
                    {
                        EventManager.AddEvent(new EnemyQuietRemoveEvent(enemy));
                        // The spawn handler's bossList is emptied before the replacement spawn
                        // event is added.
                        GameEventHandler eventHandler = EventManager.GetHandlerByType(typeof(EnemySpawnHandler));
                        ((EnemySpawnHandler)eventHandler).bossList.Clear();
                        EventManager.AddEvent(new EnemySpawnEvent(typeof(EasyTinkerBoss), enemy.Level + 1, mainGrid, new GridPos(enemy.GridPosX, enemy.GridPosY), null));

                        if (mainGrid == GameManager.gridManager.CurrentGrid)
                        {
                            EventManager.AddEvent(new AnimMightLoadEvent(new GridPos(enemy.GridPosX, enemy.GridPosY), 0.01f));
                        }

                    }
                }
            }
        }
    }
}
