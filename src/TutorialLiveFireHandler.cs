/*
 * Scripts a guided tutorial level by reacting to game events. Moves, reveals, kills, level-ups and
 * inventory actions spawn or remove glowing markers at fixed grid cells and switch item highlights
 * on or off. Private flags make most triggers fire once. Handlers work in pairs: one places a glow
 * that a later event clears through killGlow. The deathMessage counter climbs with progress and
 * picks the hint that the death popup shows, while PreAdditionHook removes the registered
 * PlayerDeathHandler, leaving the popup built here to answer PlayerDeathEvent.
 */
using System.Collections.Generic;
using UnityEngine;

public class TutorialLiveFireHandler : GameEventHandler
{
    private bool spawned;
    private bool fireballGlow;
    private bool fireballCast;
    private bool escapeGlow;
    private bool firstkill;
    private bool clearLvl2;
    private bool move01;
    private bool move02;
    private bool move03;
    private bool firstDeathPredict;
    /// <summary>
    /// Progress index from 0 to 5 that is appended to the hint key, so 3 selects
    /// "Tutorial_LiveFireDeath_Hint03". Kills raise it one step at a time, and level-ups set it to
    /// 4 or 5.
    /// </summary>
    private int deathMessage;
    public TutorialLiveFireHandler()
        : base(5)
    {
        // Each type listed here has a matching ProcessGameEvent overload below, and the one
        // simulated type pairs with ProcessSimulatedGameEvent.
        typeList.Add(typeof(MoveEvent));
        typeList.Add(typeof(RevealEvent));
        typeList.Add(typeof(EnemyDeathEvent));
        typeList.Add(typeof(DungeonVictoryEvent));
        typeList.Add(typeof(LevelUpEvent));
        typeList.Add(typeof(InventoryAddItemEvent));
        typeList.Add(typeof(SpendManaEvent));
        typeList.Add(typeof(PlayerConvertBonusEvent));
        typeList.Add(typeof(LoadFireballGlyphEvent));
        typeList.Add(typeof(GridRightClickEvent));
        typeList.Add(typeof(InventoryBeginClickItemEvent));
        typeList.Add(typeof(PlayerDeathEvent));
        typeList.Add(typeof(SetDungeonEvent));

        simulatedTypeList.Add(typeof(EnemyDealMeleeDamageEvent));
    }

    public override void PreAdditionHook()
    {
        base.PreAdditionHook();

        //This kills the vanilla player death handler.

        GameEventHandler playerDeath = EventManager.GetHandlerByType(typeof(PlayerDeathHandler));

        EventManager.RemoveHandler(playerDeath);
    }

    public virtual void ProcessGameEvent(MoveEvent _event)
    {
        if (!spawned)
        {
            // Queued at the end of the queue on the first move only, with a size of HealthMax-1. A
            // player at full health with a max of 30 takes 29 and is left on 1.
            EventManager.AddEventAtEndOfQueue(new PlayerNonCombatDamageEvent(GameManager.player, GameManager.player.HealthMax-1, false));
            EventManager.AddEvent(new AudioWallBreakEvent(0.1f, true));
            spawned = true;
        }

        if (_event.xGridPos == 10 && _event.yGridPos == 8)
        {
            move01 = true;
        }

        if (_event.xGridPos == 10 && _event.yGridPos == 10)
        {
            move02 = true;
        }

        // Cells (10,8) and (10,10) may be visited in either order. The guide glow at (11,8)
        // appears once both are visited, and move03 stops it from spawning again.
        if (move01 && move02 && !move03)
        {
            EventManager.AddEvent(new GlowSpawnEvent(GameManager.gridManager.CurrentGrid, new
              GridPos(11, 8), true));
            move03 = true;
        }
    }

    public virtual void ProcessGameEvent(DungeonVictoryEvent _event)
    {
        EventManager.AddEvent(new WallRemoveEvent(GameManager.gridManager.CurrentGrid, new GridPos(3, 4)));
        EventManager.AddEvent(new GlowSpawnEvent(GameManager.gridManager.CurrentGrid, new
          GridPos(3, 4), true));
    }

    public virtual void ProcessGameEvent(RevealEvent _event)
    {
        if (!fireballGlow && _event.xGridPos == 16 && _event.yGridPos == 10)
        {
            EventManager.AddEvent(new GlowSpawnEvent(GameManager.gridManager.CurrentGrid, new
              GridPos(16, 10), true));
            fireballGlow = true;
        }

        // escapeGlow is shared by this check and the next one, so only the first of the reveals at
        // (8,15) or (9,18) places its glow, on the cell one higher in y.
        if (!escapeGlow && _event.xGridPos == 8 && _event.yGridPos == 15)
        {
            EventManager.AddEvent(new GlowSpawnEvent(GameManager.gridManager.CurrentGrid, new
              GridPos(8, 16), true));
            escapeGlow = true;
        }

        if (!escapeGlow && _event.xGridPos == 9 && _event.yGridPos == 18)
        {
            EventManager.AddEvent(new GlowSpawnEvent(GameManager.gridManager.CurrentGrid, new
              GridPos(9, 19), true));
            escapeGlow = true;
        }

        // No flag guards this, so each reveal of (7,17) spawns a fresh glow; the (15,13) reveal
        // below likewise re-adds the glowing glyph each time.
        if (_event.xGridPos == 7 && _event.yGridPos == 17)
        {
            EventManager.AddEvent(new GlowSpawnEvent(GameManager.gridManager.CurrentGrid, new 
                GridPos(7, 17), true));
        }

        if (_event.xGridPos == 15 && _event.yGridPos == 13)
        {
            GameManager.player.Inventory.AddGlowingItem(typeof(FireballGlyph));
            EventManager.AddEvent(new UIRefreshTabPanelsEvent());
        }
    }

    public virtual void ProcessGameEvent(EnemyDeathEvent _event)
    {
        if (!firstkill)
        {
            EventManager.AddEvent(new GlowSpawnEvent(GameManager.gridManager.CurrentGrid, new
              GridPos(12, 7), true));
            // The first kill of any enemy replaces the movement glow at (11,8), placed by the move
            // handler, with a new one at (12,7).
            killGlow(new GridPos(11, 8));
            firstkill = true;
        }

        // The checks run from the highest step down, so one death advances deathMessage by at most
        // one step. From 0, a kill sets 1, but the ==1 test has already been passed, so it cannot
        // reach 2 in the same call. Step 2 needs a later kill above level 1, and step 3 needs a
        // TutorialGooLiveFire kill.
        if (deathMessage == 2 && _event.enemy.GetType() == typeof(TutorialGooLiveFire))
        {
            deathMessage = 3;
        }

        if (deathMessage == 1 && _event.enemy.Level > 1)
        {
            deathMessage = 2;
        }

        if (deathMessage == 0)
        {
            deathMessage = 1;
        }

        if (!clearLvl2 && _event.enemy.Level == 2)
        {
            EventManager.AddEvent(new GlowSpawnEvent(GameManager.gridManager.CurrentGrid, new
              GridPos(17, 7), true));
            // Removes the glow that the level-2 level-up placed at (16,6); only the first level-2
            // enemy death does this.
            killGlow(new GridPos(16, 6));
            clearLvl2 = true;
        }
    }

    public virtual void ProcessGameEvent(LevelUpEvent _event)
    {
        // Reaching level 4 or 5 sets deathMessage directly, overriding whatever step the kill
        // ladder had reached.
        if (_event.level == 5)
        {
            EventManager.AddEvent(new GlowSpawnEvent(GameManager.gridManager.CurrentGrid, new
              GridPos(3, 8), true));
            deathMessage = 5;
        }

        if (_event.level == 4)
        {
            deathMessage = 4;
        }

        if (_event.level == 2)
        {
            EventManager.AddEvent(new GlowSpawnEvent(GameManager.gridManager.CurrentGrid, new
            GridPos(16, 6), true));
        }
    }

    public virtual void ProcessGameEvent(InventoryAddItemEvent _event)
    {
        if (_event.item.GetType() == typeof(SensationStoneItem))
        {
            GameManager.player.Inventory.AddGlowingItem(typeof(SensationStoneItem));
            GameManager.player.Inventory.SetConversionBarGlow(true);
        }
    }

    public virtual void ProcessGameEvent(SpendManaEvent _event)
    {
        // Any mana spend counts as the fireball cast. The flag stops LoadFireballGlyphEvent from
        // respawning the two glows removed here.
        fireballCast = true;
        GameManager.player.Inventory.RemoveGlowingItem(typeof(FireballGlyph));
        killGlow(new GridPos(15, 13));
        killGlow(new GridPos(17, 13));
    }

    public virtual void ProcessGameEvent(PlayerConvertBonusEvent _event)
    {
        GameManager.player.Inventory.RemoveGlowingItem(typeof(SensationStoneItem));
        GameManager.player.Inventory.SetConversionBarGlow(false);
    }

    public virtual void ProcessGameEvent(LoadFireballGlyphEvent _event)
    {
        if (!fireballCast)
        {
            EventManager.AddEvent(new GlowSpawnEvent(GameManager.gridManager.CurrentGrid, new
              GridPos(15, 13), true));
            EventManager.AddEvent(new GlowSpawnEvent(GameManager.gridManager.CurrentGrid, new
              GridPos(17, 13), true));
        }
    }

    public virtual void ProcessGameEvent(GridRightClickEvent _event)
    {
        // A right click clears the same glows but leaves fireballCast false, so loading the glyph
        // again brings them back.
        killGlow(new GridPos(15, 13));
        killGlow(new GridPos(17, 13));
    }

    public virtual void ProcessGameEvent(InventoryBeginClickItemEvent _event)
    {
        if (_event.item.GetType() == typeof(SensationStoneItem))
        {
            // Assumes the inventory panel is at index 0 of the panel stack; any other panel type
            // there makes the cast throw InvalidCastException.
            PlayerInventoryPanel panel = (PlayerInventoryPanel)GameManager.interfaceManager.PanelStack.GetPanel(0);
            panel.ShowConversionGlowTrail(typeof(SensationStoneItem));
        }
    }

    public virtual void ProcessGameEvent(PlayerDeathEvent _event)
    {
        List<ButtonBase> buttons = new List<ButtonBase>();
        PaperTextButton retryButton = PaperTextButton.CreateNew(4f, 1f, TextManager.getTextManager().GetText("System_Button_Retry"), 1);
        retryButton.AddEvent(MouseEventType.mouseClick, typeof(SwitchSceneEvent), "GameplayScene");

        PaperTextButton tutorialButton = PaperTextButton.CreateNew(6f, 1f, TextManager.getTextManager().GetText("Tutorial_OldTutorialButton"), 1);
        // The old tutorial button raises SetDungeonEvent with TutorialDungeon01 before switching
        // scene, which is the same event type that this handler records below. The retry button
        // only switches scene.
        tutorialButton.AddEvent(MouseEventType.mouseClick, typeof(SetDungeonEvent), new TutorialDungeon01(), string.Empty, false);
        tutorialButton.AddEvent(MouseEventType.mouseClick, typeof(SwitchSceneEvent), "GameplayScene");

        buttons.Add(tutorialButton);
        buttons.Add(retryButton);

        string textureString = "textures/Portraits/";

        textureString += GameManager.player.Race.PortraitName + "/";
        textureString += GameManager.player.Class.PortraitName;

        SpriteBase portrait = SpriteLoader.GetSpriteLoader().CreateSprite(textureString, new Vector4(0, 0, 128, 128), 2f * 1f, 2f * 1f);

        string message = TextManager.getTextManager().GetText("Tutorial_LiveFireDeath_Hint0" + deathMessage.ToString());

        // Adding 0.5 centres the bubble on the player's tile, and the grid transform's offset
        // shifts it into world space. A player at (4,6) on a grid at (2,1) gives (6.5,7.5).
        Vector2 pos = new Vector2(_event.player.GridPosX + 0.5f + GameManager.gridManager.CurrentGrid.transform.position.x,
            _event.player.GridPosY + 0.5f + GameManager.gridManager.CurrentGrid.transform.position.y);

        SpeechBubblePanel panel = SpeechBubblePanel.CreateNew(message + "\n\n" + TextManager.getTextManager().GetText("Tutorial_LiveFireDeath"),
            buttons, portrait, ImageAlign.left, pos, SpeechBubbleAlign.none, SpeechBubbleType.game_event);
        EventManager.AddEvent(new UIRegisterPopupPanelEvent(panel));
    }

    public virtual void ProcessGameEvent(SetDungeonEvent _event)
    {
        InfoCarrier.GetInfoCarrier().Dungeon = _event.dungeon.GetType();
    }

    public void killGlow(GridPos _glowPos)
    {
        // Removes at most one glow per call and matches only the exact GlowOverFogPickup type; a
        // cell without one is left unchanged.
        foreach (PickupBase i in GameManager.gridManager.CurrentGrid.GetPickupList(_glowPos.x, _glowPos.y))
        {
            if (i.GetType() == typeof(GlowOverFogPickup))
            {
                GameManager.gridManager.CurrentGrid.RemovePickup(_glowPos.x, _glowPos.y, i);
                i.Kill();
                break;
            }
        }
    }

    public virtual void ProcessSimulatedGameEvent(EnemyDealMeleeDamageEvent _event)
    {
    }
}
