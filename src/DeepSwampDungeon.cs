/*
 * Sets up a hard swamp dungeon whose bridge cell leads to its naga boss, together with the events
 * and handler that drive it and several unrelated event and boss classes. DeepSwampDungeon.Build
 * picks enemy types, builds the level with a StandardRiverGenerator and registers a
 * DeepSwampHandler. PlaceEnemies then finds the cell with flag bits 8 and 2, marks it Occupied and
 * spawns signposts beside it with typeof(DeepSwampEvent). On a DeepSwampEvent the handler shows a
 * yes/no bubble whose yes button raises DeepSwampTravelEvent, which moves the player using the
 * bridge position the handler stored when NagaPrinceBoss01 spawned. Once that boss drops below
 * half health, the handler swaps it for NagaCommanderBoss.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class DeepSwampDungeon : DungeonBuilderBase
{

    /// <summary>
    /// All settings here are fixed at construction: one global and two swamp region types,
    /// toughness multipliers of 1.2 for health and damage, a single boss type and a Hard rating.
    /// </summary>
    public DeepSwampDungeon()
        : base()
    {
        this.regionPool.Add(typeof(GlobalRegion01));

        this.regionPool.Add(typeof(SwampRegion01));
        this.regionPool.Add(typeof(SwampRegion02));
        
        this.enemyLowerBound = 0.85f;
        this.enemyUpperBound = 0.4f;
        this.enemyHealthToughness = 1.2f;
        this.enemyDamageToughness = 1.2f;

        this.bossTypeList.Add(typeof(NagaPrinceBoss01));

        this.difficultyRating = Difficulty.Hard;

        //Setup music functionality
        this.introSongList.Clear();
        // Because the list was cleared just before, SwampIntro is its only intro song, and
        // SwampLoop likewise becomes the only normal song.
        this.introSongList.Add("SwampIntro");
        this.normalSongList.Clear();
        this.normalSongList.Add("SwampLoop");
    }

    public override void Build(GridManager _gridManager, bool _isRoot)
    {
        // base.Build runs first, then the enemy list is cleared and refilled with eight types, so
        // whatever it held at that point is replaced. TrimEnemiesSelectively works on those eight
        // before BuildLevel is called.
        base.Build(_gridManager, _isRoot);
        
        this.enemyTypeList.Clear();
        this.enemyTypeList.Add(typeof(Naga));
        this.enemyTypeList.Add(typeof(Serpent));

        this.enemyTypeList.Add(typeof(CubeBlob));
        this.enemyTypeList.Add(typeof(GooBlob));

        this.enemyTypeList.Add(typeof(Gorgon));
        this.enemyTypeList.Add(typeof(SlimeZombie));
        this.enemyTypeList.Add(typeof(AnimatedArmour));
        this.enemyTypeList.Add(typeof(DragonSpawn));
        this.TrimEnemiesSelectively();

        base.BuildLevel(_gridManager, new StandardRiverGenerator(20,20,3,3,4), new SwampTileset(), _isRoot);

        // A new handler is registered on each Build, after the level is built, so its bossHit
        // starts false and its bridge field is unset each time.
        EventManager.AddHandler(new DeepSwampHandler());
    }

    /// <summary>
    /// Marks the bridge and places signposts first, then calls base.PlaceEnemies, so those cells
    /// already carry Occupied when it runs.
    /// </summary>
    public override void PlaceEnemies(float _placeWeight, float _upperBound)
    {
        int bridgeX = -1;
        int bridgeY = -1;

        // Scans every cell in x-major order. Each cell with both the 8 and 2 bits set is marked
        // Occupied and queues a TerrainReApplyEvent, but bridgeX and bridgeY keep only the last
        // such cell; for example, matches at (3,9) and (4,2) leave (4,2).
        for (int x = 0; x < this.myGrid.xBlocks; x++)
        {
            for (int y = 0; y < this.myGrid.yBlocks; y++)
            {
                GridPos currentPos = new GridPos(x, y);
                if (((int)this.myGrid.GetGridFlags(currentPos) & 8) > 0 && ((int)this.myGrid.GetGridFlags(currentPos) & 2) > 0)
                {
                    bridgeX = x;
                    bridgeY = y;
                    this.myGrid.SetGridFlags(currentPos, this.myGrid.GetGridFlags(currentPos) | GridFlags.Occupied);
                    EventManager.AddEvent(new TerrainReApplyEvent(this.myGrid));
                }
            }
        }


        // A bridgeX of -1 means no cell matched, and then no signpost is placed.
        if (bridgeX > -1)
        {
            GridPos bridgePos = new GridPos(bridgeX, bridgeY);
            String signMessage = TextManager.getTextManager().GetText("Signpost_Blurb");
            String signText = TextManager.getTextManager().GetText("Signpost_Read");
            // A sign goes on the bridge neighbour facing the player, and only when IsClear reports
            // that cell free. The two x tests exclude each other, as do the two y tests, so at
            // most two signs appear. With the player at (2,5) and the bridge at (6,8), both (5,8)
            // and (6,7) are tried; a player standing on the bridge cell gets none.
            if (this.playerPos.x < bridgeX && this.myGrid.IsClear(bridgeX - 1, bridgeY))
            {
                GridPos temp = new GridPos(bridgeX - 1, bridgeY);
                EventManager.AddEvent(new QuestInteractionSpawnEvent(this.myGrid, temp, typeof(DeepSwampEvent), 3082, signMessage, signText));
                // Occupied is ORed onto the cell's existing flags rather than replacing them, as
                // with the bridge cell above.
                this.myGrid.SetGridFlags(temp, this.myGrid.GetGridFlags(temp) | GridFlags.Occupied);
            }
            if (this.playerPos.x > bridgeX && this.myGrid.IsClear(bridgeX + 1, bridgeY))
            {
                GridPos temp = new GridPos(bridgeX + 1, bridgeY);
                EventManager.AddEvent(new QuestInteractionSpawnEvent(this.myGrid, temp, typeof(DeepSwampEvent), 3082, signMessage, signText));
                this.myGrid.SetGridFlags(temp, this.myGrid.GetGridFlags(temp) | GridFlags.Occupied);  
            }
            if (this.playerPos.y > bridgeY && this.myGrid.IsClear(bridgeX, bridgeY + 1))
            {
                GridPos temp = new GridPos(bridgeX, bridgeY + 1);
                EventManager.AddEvent(new QuestInteractionSpawnEvent(this.myGrid, temp, typeof(DeepSwampEvent), 3082, signMessage, signText));
                this.myGrid.SetGridFlags(temp, this.myGrid.GetGridFlags(temp) | GridFlags.Occupied);
            }
            if (this.playerPos.y < bridgeY && this.myGrid.IsClear(bridgeX, bridgeY - 1))
            {
                GridPos temp = new GridPos(bridgeX, bridgeY - 1);
                EventManager.AddEvent(new QuestInteractionSpawnEvent(this.myGrid, temp, typeof(DeepSwampEvent), 3082, signMessage, signText));
                this.myGrid.SetGridFlags(temp, this.myGrid.GetGridFlags(temp) | GridFlags.Occupied);
            }

        }



        base.PlaceEnemies(_placeWeight, _upperBound);

    }

}

/**********************************
** Desc: Dungeon builling for the city full of nagas
***********************************/
public class DeepSwampDungeon_Building : DungeonBuildingBase
{
    public DeepSwampDungeon_Building()
    {
        // The dungeon instance is created once, here, and name and description come from text
        // keys.
        this.name = TextManager.getTextManager().GetText("Dungeon_DeepSwamp_Name");
        this.description = TextManager.getTextManager().GetText("Dungeon_DeepSwamp_Desc");
        this.dungeon = new DeepSwampDungeon();
        this.mapPos = new UnityEngine.Vector2(12.2f, 2f);
    }
}
/**********************************
** Desc: This is an event representing travel across the bridge
**       to the Naga boss's lair
***********************************/
public class DeepSwampEvent : GameEvent
{
    public QuestInteraction item;
    /// <summary>
    /// Keeps the QuestInteraction whose grid position the handler uses to place the speech bubble;
    /// storeEvent is set false.
    /// </summary>
    public DeepSwampEvent(QuestInteraction _item)
    {
        this.item = _item;
        this.storeEvent = false;
    }

    /// <summary>
    /// Return the string representation of this event
    /// </summary>
    public override string ToString()
    {
        return base.ToString() + "encountered naga realm warning ";
    }
}

public class DeepSwampHandler : GameEventHandler
{
    /// <summary>
    /// bridge is written only by the NagaPrinceBoss01 spawn handler and read by the travel handler,
    /// so that spawn has to be processed before any travel. bossHit makes BossReact act at most
    /// once per handler.
    /// </summary>
    GridPos bridge;
    private GridLevel grid;
    private bool bossHit;

    public DeepSwampHandler()
        : base(5)
    {
        // Each of the six types listed here has a matching ProcessGameEvent overload below.
        this.typeList.Add(typeof(DeepSwampEvent));
        this.typeList.Add(typeof(DeepSwampTravelEvent));
        this.typeList.Add(typeof(PlayerDealMeleeDamageEvent));
        this.typeList.Add(typeof(PlayerDealSpellDamageEvent));
        this.typeList.Add(typeof(EnemyKnockBackEvent));
        this.typeList.Add(typeof(EnemySpawnEvent));
    }

    public virtual void BossReact(EnemyBase _boss)
    {
        // Health is checked only while bossHit is false, and bossHit is set only once the
        // threshold is crossed, so hits that leave the boss at half health or more change nothing
        // and keep the check open.
        if (!this.bossHit)
        {
            // HealthMax / 2 is integer division: with HealthMax 101 the limit is 50, so health 50
            // does not trigger and 49 does.
            if (_boss.Health < _boss.HealthMax / 2)
            {
                // The prince is removed quietly and a NagaCommanderBoss is spawned at its grid
                // cell; the four messages, poison, mana burn, reveal and five PlayerWeakenEvents
                // are then queued in that order.
                EventManager.AddEvent(new EnemyQuietRemoveEvent(_boss));
                EventManager.AddEvent(new EnemySpawnEvent(typeof(NagaCommanderBoss), 10, _boss.ParentLevel, new GridPos(_boss.GridPosX, _boss.GridPosY)));

                EventManager.AddEvent(new UIShowMessageEvent(TextManager.getTextManager().GetText("SubDungeonSign_DeepSwamp_PrinceRun01")));
                EventManager.AddEvent(new UIShowMessageEvent(TextManager.getTextManager().GetText("SubDungeonSign_DeepSwamp_PrinceRun02")));
                EventManager.AddEvent(new UIShowMessageEvent(TextManager.getTextManager().GetText("SubDungeonSign_DeepSwamp_PrinceRun03")));
                EventManager.AddEvent(new UIShowMessageEvent(TextManager.getTextManager().GetText("SubDungeonSign_DeepSwamp_PrinceRun04")));

                EventManager.AddEvent(new PlayerTryPoisonEvent(GameManager.player, null));
                EventManager.AddEvent(new PlayerTryManaBurnEvent(GameManager.player, null));
                EventManager.AddEvent(new RevealEvent(_boss.ParentLevel, _boss.GridPosX, _boss.GridPosY));

                for (int i = 0; i < 5; i++)
                {
                    EventManager.AddEvent(new PlayerWeakenEvent(GameManager.player));
                }

                this.bossHit = true;
            }
        }
    }

    public virtual void ProcessGameEvent(EnemySpawnEvent _event)
    {
        // Only NagaPrinceBoss01 spawns act here; the NagaCommanderBoss spawned by BossReact is a
        // different type and is ignored.
        if (_event.enemyType == typeof(NagaPrinceBoss01))
        {
            // The enemy is looked up on the event's parentLevel at the event's cell, while the
            // bridge scan below uses CurrentGrid.
            EnemyBase enemy = _event.parentLevel.GetEnemy(_event.gridX, _event.gridY);
            //This causes a bit of a bug in the battle sequence if it isn't 'removed'
            enemy.Effects.RemoveEffect(typeof(ReviveEffect)); 

            // Same scan as PlaceEnemies: the last cell in x-major order with bits 2 and 8 set
            // becomes this.bridge.
            for (int x = 0; x < GameManager.gridManager.CurrentGrid.xBlocks; x++)
            {
                for (int y = 0; y < GameManager.gridManager.CurrentGrid.yBlocks; y++)
                {
                    if (((int)GameManager.gridManager.CurrentGrid.GetGridFlags(new GridPos(x, y)) & 2) > 0 &&
                        ((int)GameManager.gridManager.CurrentGrid.GetGridFlags(new GridPos(x, y)) & 8) > 0)
                    {
                        this.bridge = new GridPos(x, y);
                    }
                }
            }

            // Unlike PlaceEnemies, which ORs onto GetGridFlags, this passes Flyable alone as the
            // cell's new flags.
            GameManager.gridManager.CurrentGrid.SetGridFlags(this.bridge, GridFlags.Flyable);

        }
    }
    
    public virtual void ProcessGameEvent(EnemyKnockBackEvent _event)
    {
        // Knockback, melee and spell damage all route to BossReact, but only on the main dungeon
        // grid and only when the enemy's exact runtime type is NagaPrinceBoss01, since GetType()
        // equality does not match subclasses.
        if (GameManager.gridManager.CurrentGrid.IsMainDungeon && _event.enemy.GetType() == typeof(NagaPrinceBoss01))
        {
            this.BossReact(_event.enemy);
        }
    }

    public virtual void ProcessGameEvent(PlayerDealMeleeDamageEvent _event)
    {
        if (GameManager.gridManager.CurrentGrid.IsMainDungeon && _event.enemy.GetType() == typeof(NagaPrinceBoss01))
        {
            this.BossReact(_event.enemy);
        }
    }

    public virtual void ProcessGameEvent(PlayerDealSpellDamageEvent _event)
    {
        if (GameManager.gridManager.CurrentGrid.IsMainDungeon && _event.enemy.GetType() == typeof(NagaPrinceBoss01))
        {
            this.BossReact(_event.enemy);
        }

    }

    /// <summary>
    /// Desc: Show panel to player asking if thet want to travel across the bridge
    /// </summary>
    public virtual void ProcessGameEvent(DeepSwampEvent _event)
    {
        // Builds a two-button bubble: the no button has no event attached, while releasing the yes
        // button raises DeepSwampTravelEvent.
        List<ButtonBase> options = new List<ButtonBase>();
        PaperTextButton no = PaperTextButton.CreateNew(4, 1, TextManager.getTextManager().GetText("SubDungeonSign_DeepSwamp_No"), 1);
        options.Add(no);
        PaperTextButton yes = PaperTextButton.CreateNew(4, 1, TextManager.getTextManager().GetText("SubDungeonSign_DeepSwamp_Yes"), 2);
        yes.AddEvent(MouseEventType.mouseRelease, typeof(DeepSwampTravelEvent));
        options.Add(yes);

        // This Warlock is created only to supply the portrait sprite for the bubble.
        EnemyBase citizen = new Warlock(5);
        SpriteBase spriteP = citizen.GetSprite(1, 1);
        String speechText = TextManager.getTextManager().GetText("SubDungeonSign_DeepSwamp");

        // The bubble's position is the item's grid coordinates shifted by the current grid's
        // transform position.
        Vector2 speechPos = new Vector2(_event.item.gridX + GameManager.gridManager.CurrentGrid.transform.position.x, _event.item.gridY + GameManager.gridManager.CurrentGrid.transform.position.y);

        SpeechBubblePanel panel = SpeechBubblePanel.CreateNew(speechText, options, spriteP, ImageAlign.left, speechPos, SpeechBubbleAlign.none, SpeechBubbleType.game_event);
        // The panel is shown by queueing a UIRegisterPopupPanelEvent, not by opening it directly.
        EventManager.AddEvent(new UIRegisterPopupPanelEvent(panel));
    }

    public virtual void ProcessGameEvent(DeepSwampTravelEvent _event)
    {

        // Steps from the player along the vector to the bridge one full vector at a time, so the
        // first candidate is the bridge cell itself and later ones lie beyond it. With the player
        // at (5,10) and the bridge at (7,10), it tries (7,10), (9,10), (11,10) and so on, taking
        // the first clear in-bounds cell; scale stays 1.
        int xDiff = this.bridge.x - GameManager.player.GridPosX;
        int yDiff = this.bridge.y - GameManager.player.GridPosY;
        int scale = 1;

        int nextX = GameManager.player.GridPosX + (xDiff * scale);
        int nextY = GameManager.player.GridPosY + (yDiff * scale);
        bool foundClear = false;

        int moveX = -1;
        int moveY = -1;

        while (GameManager.gridManager.CurrentGrid.InBounds(nextX, nextY) && !foundClear)
        {
            if (GameManager.gridManager.CurrentGrid.IsClear(nextX, nextY))
            {
                moveX = nextX;
                moveY = nextY;
                foundClear = true;
            }
            else
            {
                nextX += (xDiff * scale);
                nextY += (yDiff * scale);
            }
        }

        // moveX stays -1 when the walk leaves the grid without finding a clear cell. Stepping back
        // one vector then gives the last candidate tested, or the player's own cell if the first
        // candidate was already out of bounds, and a random clear cell near it is used.
        if (moveX > -1)
        {
            EventManager.AddEvent(new MoveEvent(moveX, moveY));
        }
        else
        {
            GridPos pos = GameManager.gridManager.CurrentGrid.GetRandomNearbyClearGridPos(new GridPos(nextX - (xDiff * scale), nextY - (yDiff * scale)), true);
            EventManager.AddEvent(new MoveEvent(pos.x, pos.y));
        }
        

    }
}

public class DeepSwampQuest01_old : VictoryQuestBase
{
    public DeepSwampQuest01_old()
    {
        // Goal is one completion of DeepSwampDungeon with anyOneDungeon false; completing the
        // quest spawns NagaCityDungeon_Building and sets the reward to 750.
        this.dungeonGoal.Add(typeof(DeepSwampDungeon), 1);
        this.active = true;
        this.hidden = false;
        this.anyOneDungeon = false;

        this.reward = 750;

        this.AddCompletionEvent(typeof(DungeonBuildingSpawnEvent), typeof(NagaCityDungeon_Building));

        this.name = TextManager.getTextManager().GetText("Quest_DeepSwampDungeon01_Name");
        this.description = TextManager.getTextManager().GetText("Quest_DeepSwampDungeon01_Description");

        this.customRewardSpriteNum = 21507;
        this.customRewardTooltip = TextManager.getTextManager().GetText("Kingdom_quest_unlockDungeon");
    }
}


public class DeepSwampTravelEvent : GameEvent
{
    /// <summary>
    /// Carries no data: the handler takes the bridge from its own field and the player position
    /// from GameManager.
    /// </summary>
    public DeepSwampTravelEvent()
    {
        this.storeEvent = false;
    }

    /// <summary>
    /// Return the string representation of this event
    /// </summary>
    public override string ToString()
    {
        return base.ToString() + "travelled across the river ";
    }

}

public class DeleteProfileEvent: GameEvent
{
    public String profileName;
    public DDGameObject profileButton;


    /// <summary>
    /// Hands a profile name and its button to whatever handles deletion; storeEvent is set false,
    /// as on the other events here.
    /// </summary>
    public DeleteProfileEvent(string _profileName, DDGameObject _profileButton)
    {
        profileName = _profileName;
        profileButton = _profileButton;
        storeEvent = false;
    }
}

public class DemonBoss1 : EnemyBoss
{
    /// <summary>
    /// All five DemonBoss classes share sprite 8195, hue shift 0.4, no drop item and showCodex
    /// false; they differ only in effects, here poison strike, magic damage and first strike.
    /// </summary>
    public DemonBoss1(int _level)
        : base(_level)
    {
        this.showCodex = false;
        this.name = textManager.GetText("EnemyBossName_DemonBoss1");
        this.speech = textManager.GetText("EnemyBossSpeech_DemonBoss1");

        this.spriteNumber = 8195;
        this.hueShift = 0.4f;

        this.dropItem = null;

        this.Effects.AddEffect(typeof(PoisonStrikeEffect));
        this.Effects.AddEffect(typeof(MagicDamageEffect));
        this.Effects.AddEffect(typeof(FirstStrikeEffect));

    }

    protected override void SetupLife()
    {
        // Multiplying by 1.0f leaves HealthMax as base.SetupLife set it, and Health is then set
        // equal to HealthMax so the boss starts at full health.
        base.SetupLife();

        this.HealthMax = (int)(this.HealthMax * 1.0f);
        this.Health = this.HealthMax;

    }

}

public class DemonBoss2 : EnemyBoss
{
    public DemonBoss2(int _level)
        : base(_level)
    {
        this.showCodex = false;
        this.name = textManager.GetText("EnemyBossName_DemonBoss2");
        this.speech = textManager.GetText("EnemyBossSpeech_DemonBoss2");

        this.spriteNumber = 8195;
        this.hueShift = 0.4f;

        this.dropItem = null;

        // DeathGazeStrikeEffect is added as a prebuilt instance constructed with 1.0f, while the
        // other two effects are added by type.
        this.effects.AddEffectInstance(typeof(DeathGazeStrikeEffect), new DeathGazeStrikeEffect(this.effects, 1.0f));
        this.Effects.AddEffect(typeof(ManaBurnStrikeEffect));
        this.Effects.AddEffect(typeof(CurseStrikeEffect));

    }

    protected override void SetupLife()
    {
        // Same full-health reset as DemonBoss1.
        base.SetupLife();

        this.HealthMax = (int)(this.HealthMax * 1.0f);
        this.Health = this.HealthMax;

    }

}

public class DemonBoss3 : EnemyBoss
{
    public DemonBoss3(int _level)
        : base(_level)
    {
        this.showCodex = false;
        this.name = textManager.GetText("EnemyBossName_DemonBoss3");
        this.speech = textManager.GetText("EnemyBossSpeech_DemonBoss3");

        this.spriteNumber = 8195;
        this.hueShift = 0.4f;

        this.dropItem = null;

        this.Effects.AddEffect(typeof(MagicRetaliationEffect));
        this.Effects.AddEffect(typeof(MagicDamageEffect));

    }

    protected override void SetupLife()
    {
        // Same full-health reset as DemonBoss1.
        base.SetupLife();

        this.HealthMax = (int)(this.HealthMax * 1.0f);
        this.Health = this.HealthMax;

    }

}

public class DemonBoss4 : EnemyBoss
{
    public DemonBoss4(int _level)
        : base(_level)
    {
        this.showCodex = false;
        this.name = textManager.GetText("EnemyBossName_DemonBoss4");
        this.speech = textManager.GetText("EnemyBossSpeech_DemonBoss4");

        this.spriteNumber = 8195;
        this.hueShift = 0.4f;

        this.dropItem = null;

        // Added as a prebuilt instance built with 50.0f and 100; DemonBoss5 uses the same form for
        // MagicResistEffect.
        this.Effects.AddEffectInstance(typeof(PhysicalResistEffect), new PhysicalResistEffect(this.Effects, 50.0f, 100));
        this.Effects.AddEffect(typeof(WeakenStrikeEffect));

    }

    protected override void SetupLife()
    {
        // Same full-health reset as DemonBoss1.
        base.SetupLife();

        this.HealthMax = (int)(this.HealthMax * 1.0f);
        this.Health = this.HealthMax;

    }

}

public class DemonBoss5 : EnemyBoss
{
    public DemonBoss5(int _level)
        : base(_level)
    {
        this.showCodex = false;
        this.name = textManager.GetText("EnemyBossName_DemonBoss5");
        this.speech = textManager.GetText("EnemyBossSpeech_DemonBoss5");

        this.spriteNumber = 8195;
        this.hueShift = 0.4f;

        this.dropItem = null;

        // Same 50.0f and 100 instance form as DemonBoss4's PhysicalResistEffect, applied to magic
        // resist.
        this.Effects.AddEffectInstance(typeof(MagicResistEffect), new MagicResistEffect(this.Effects, 50.0f, 100));
        this.Effects.AddEffect(typeof(CorrosiveEffect));

    }

    protected override void SetupLife()
    {
        // Same full-health reset as DemonBoss1.
        base.SetupLife();

        this.HealthMax = (int)(this.HealthMax * 1.0f);
        this.Health = this.HealthMax;

    }

}
