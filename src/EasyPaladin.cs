/*
 * Defines the easy paladin challenge: a boss, a dungeon builder, an event handler, a quest and a
 * zombie enemy. The quest's goal is one clear of EasyPaladinDungeon. That dungeon sets its enemy
 * bounds and boss type in the constructor. Its Build runs the base build, swaps in its own enemy
 * list, builds a symmetric necro level and registers EasyPaladinHandler. The boss's PacifistEffect
 * is given a PaladinBronzeSpeakEvent carrying the boss, and the handler answers that event with a
 * speech bubble. During pickup finalisation the dungeon moves its Glowing Guardian altar next to
 * the player and adds a holy symbol item.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Boss with doubled health and 1.4x damage. It is undead, bloodless and deals magic damage, and it
/// drops a vampire head.
/// </summary>
public class EasyPaladinBoss : EnemyBoss
{
    public EasyPaladinBoss(int _level) : base(_level)
    {


        description = textManager.GetText("EnemyBossDescription_BronzePaladin");
        location = textManager.GetText("EnemyBossLocation_BronzePaladin");
        name = textManager.GetText("EnemyBossName_EasyPaladin");
        speech = textManager.GetText("EnemyBossSpeech_EasyPaladin");

        spriteNumber = 5126;
        dropItem = new VampireHead();

        Effects.AddEffect(typeof(UndeadEffect));
        Effects.AddEffect(typeof(BloodlessEffect));
        Effects.AddEffect(typeof(MagicDamageEffect));
        // The speak event is built with this boss as its actor, so EasyPaladinHandler can place
        // the bubble over the boss and take its portrait.
        Effects.AddEffectInstance(typeof(PacifistEffect), new PacifistEffect(Effects, 
            new PaladinBronzeSpeakEvent(this)));

    }
    protected override void SetupLife()
    {
        base.SetupLife();
        // Health is reset to the new maximum so the boss starts at full life. For example, a base
        // of 50 becomes 100/100.
        HealthMax = HealthMax * 2;
        Health = HealthMax;
    }
    protected override void SetupDamage()
    {
        base.SetupDamage();
        // The cast truncates toward zero. For example, 11 * 1.4 = 15.4 gives 15.
        Damage = (int)(Damage * 1.4);
    }
}
public class EasyPaladinDungeon : DungeonBuilderBase
{
    public EasyPaladinDungeon()
    {
        enemyLowerBound = 0.4f;
        enemyUpperBound = 0.6f;
        enemyHealthToughness = 0.9f;
        enemyDamageToughness = 0.9f;
        bossLevel = 8;
        bossTypeList.Add(typeof(EasyPaladinBoss));
        trophyDrops = false;
        difficultyRating = Difficulty.Easy;
        introSongList.Clear();
        introSongList.Add("GrottoIntro");
        normalSongList.Clear();
        normalSongList.Add("GrottoLoop");
    }

    public override void Build(GridManager _gridManager, bool _isRoot)
    {
        // The base build runs first, and only then is the enemy list cleared and refilled, so the
        // types set by the base are replaced before BuildLevel is called.
        base.Build(_gridManager, _isRoot);

        InfoCarrier.GetInfoCarrier().IsValueDungeon = false;

        enemyTypeList.Clear();
        enemyTypeList.Add(typeof(EasyPaladinZombie));
        enemyTypeList.Add(typeof(Wraith));
        enemyTypeList.Add(typeof(Vampire));
        enemyTypeList.Add(typeof(Serpent));
        BuildLevel(_gridManager, new SymmetryGenerator(20, 20, 2, 4, false, false), new NecroTileset(), _isRoot);
        // Registers the handler that reacts to PaladinBronzeSpeakEvent.
        EventManager.AddHandler(new EasyPaladinHandler());
    }

    protected override void PlaceAltars()
    {
        // Adds exactly one altar event for GodGlowingGuardian. FinalisePickups later finds this
        // event and rewrites its position.
        AddItemEvent(typeof(AltarSpawnEvent), new GodGlowingGuardian());
    }
    public override void PlaceShops()
    {
        // Left empty on purpose, so this dungeon places no shops.
        return;
    }
    protected override void FinalisePickups()
    {
        bool found = false;
        // Scans every pickup event for an AltarSpawnEvent whose god is exactly GodGlowingGuardian.
        // Subclasses of either type do not match.
        foreach (SpawnPickupEventBase testEvent in ItemList)
        {
            if (testEvent.GetType() == typeof(AltarSpawnEvent))
            {
                AltarSpawnEvent spawnEvent = (AltarSpawnEvent)testEvent;

                if (spawnEvent.god.GetType() == typeof(GodGlowingGuardian))
                {
                    found = true;

                    int X = UnityEngine.Random.Range(0, 2);
                    // Random.Range(0, 2) returns 0 or 1, so the offset is floor(-0.5*4) = -2 or
                    // floor(0.5*4) = 2. With the player at (5,7) and a roll of 1, X becomes 7. The
                    // altar therefore lands on one of the four diagonal cells two steps from the
                    // player.
                    X = Mathf.FloorToInt((X - 0.5f) * 4) + GameManager.player.GridPosX;

                    int Y = UnityEngine.Random.Range(0, 2);
                    Y = Mathf.FloorToInt((Y - 0.5f) * 4) + GameManager.player.GridPosY;

                    int looper = 0;
                    // Rerolls while the chosen cell does not allow items, for at most 25 counted
                    // tries. If all the counted tries fail, the last candidate is still written to
                    // the event.
                    while (!MyGrid.AllowsItems(X, Y) && looper < 25)
                    {
                        if (looper < 25)
                        {
                            looper++;
                        }

                        X = UnityEngine.Random.Range(0, 2);
                        X = Mathf.FloorToInt((X - 0.5f) * 4) + GameManager.player.GridPosX;

                        Y = UnityEngine.Random.Range(0, 2);
                        Y = Mathf.FloorToInt((Y - 0.5f) * 4) + GameManager.player.GridPosY;

                        if (!MyGrid.InBounds(X, Y))
                        {
                            // The counter was already raised on this pass, so this brings it back.
                            // An out-of-bounds candidate therefore does not count toward the 25
                            // tries.
                            looper--;
                        }
                    }

                    spawnEvent.gridX = X;
                    spawnEvent.gridY = Y;
                }
            }
        }

        // The holy symbol is chosen through a type chooser and queued as a plain item spawn at
        // GridPos(-1, -1).
        InventoryItem holySymbol = (InventoryItem)MakeTypeChooser(typeof(HolySymbolItem)).MakeChoice();
        AddItemEvent(typeof(ItemSpawnEvent), new object[] { holySymbol }, new GridPos(-1, -1));

        // The base finalisation runs last, after the altar has been moved and the holy symbol has
        // been queued.
        base.FinalisePickups();
    }
}

/// <summary>
/// Handler registered by EasyPaladinDungeon. The type list names PaladinBronzeSpeakEvent as the
/// event type it receives.
/// </summary>
public class EasyPaladinHandler : GameEventHandler
{
    bool triggered = false;

    public EasyPaladinHandler() : base(5)
    {
        typeList.Add(typeof(PaladinBronzeSpeakEvent));
    }


    public virtual void ProcessGameEvent(PaladinBronzeSpeakEvent _event)
    {
        string speechText = TextManager.getTextManager().GetText("DungeonSign_BronzePaladin_Vampire");
        // Centres the bubble on the actor's cell by adding 0.5 and then offsetting by the current
        // grid's world position. For example, an actor at (3,4) on a grid at (10,0) gives (13.5,
        // 4.5).
        Vector2 bubblePos = new Vector2(_event.actor.GridPosX + 0.5f
                + GameManager.gridManager.CurrentGrid.transform.position.x,
            _event.actor.GridPosY +
            0.5f + GameManager.gridManager.CurrentGrid.transform.position.y);
        // Unlike the priest handler, this handler has no once-only guard and sends no
        // popup-register event, so a bubble is created on every speak event it receives.
        SpeechBubblePanel.CreateNew(speechText, _event.actor.GetPortrait(2,2),
            ImageAlign.left, bubblePos, SpeechBubbleAlign.none, SpeechBubbleType.speech);
    }

}

/// <summary>
/// Hidden paladin-only quest worth 350. It completes after one clear of EasyPaladinDungeon and then
/// queues PaladinQuest_02_Intro.
/// </summary>
public class EasyPaladinQuest : VictoryQuestBase
{
    public EasyPaladinQuest() : base()
    {
        active = true;
        hidden = true;
        prepListBan = false;
        classList.Add(typeof(ClassPaladin));
        reward = 350;

        dungeonGoal.Add(typeof(EasyPaladinDungeon), 1);

        this.AddCompletionEvent(typeof(QuestQueueEvent), typeof(PaladinQuest_02_Intro));

        name = TextManager.getTextManager().GetText("Quest_EasyPaladin_Name");
        description = TextManager.getTextManager().GetText("Quest_EasyPaladin_Description");
        this.hint = TextManager.getTextManager().GetText("ClassChallenge_Unavailable_Paladin01");
    }

    /// <summary>
    /// Wraps the completion text in a quest toast panel and hands it to the UI through an event.
    /// </summary>
    public override void DoCompletionToast()
    {
        List<ToastInfoPanelBase> pList = new List<ToastInfoPanelBase>();
        pList.Add(ToastInfoTextPanel.CreateNew(TextManager.getTextManager().GetText("Quest_EasyPaladin_Completion")));
        EventManager.AddEvent(new UIToastAddEvent(ToastQuestPanel.CreateNew(this, pList)));
    }
}

/// <summary>
/// Undead, bloodless, poison-striking zombie used only in the easy paladin dungeon's enemy list.
/// </summary>
public class EasyPaladinZombie : EnemyBase
{
    public EasyPaladinZombie(int _level) : base(_level)
    {
        name = textManager.GetText("EnemyName_EasyPaladinZombie");

        spriteNumber = 5121;
        hueShift = 0.75f;

        Effects.AddEffect(typeof(UndeadEffect));
        Effects.AddEffect(typeof(BloodlessEffect));
        Effects.AddEffect(typeof(PoisonStrikeEffect));
    }

    protected override void SetupLife()
    {
        base.SetupLife();

        // Truncates after scaling. For example, 30 * 1.25 = 37.5 gives 37, and Health is then
        // refilled to that value.
        HealthMax = (int)(HealthMax * 1.25);
        Health = HealthMax;
    }

}
