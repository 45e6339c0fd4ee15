/*
 * Implements a targeted petrify glyph. Its click handler takes over grid input while the glyph is
 * aimed, then queues movement, mana spending and a cast event. Clicking an already selected enemy
 * that is not a boss and not magic-immune costs the full mana cost, and clicking an empty passable
 * cell costs two less. A pacifist enemy fires its own events instead. A cast, right click, or item
 * use or drag restores the previous click handler. The file also holds the glyph item, a cast
 * event carrying either an enemy or a cell, an experience effect, a boon, and a task whose handler
 * counts petrified enemies.
 */
using UnityEngine;
using System.Collections.Generic;

//CLICK HANDLER---------------------------------------------

public class PetrifyClickHandler : GlyphClickHandler
{
    protected GlyphItem glyph;

    public PetrifyClickHandler(GameEventHandler _oldClickHandler, GlyphItem _glyph)
    {
        // Kept so RemoveHandler can put it back in place when targeting ends.
        oldClickHandler = _oldClickHandler;
        glyph = _glyph;

        Color[] gradientColors = { new Color(1, 1, 1, 0.5f), new Color(1, 0.8f, 0, 0.8f), new Color(1, 0, 1, 0.6f), new Color(1, 0, 0, 0.4f), new Color(1, 0, 0, 0 )};
        AnimParticles ap = AnimParticles.CreateNew("textures/particles/spellparticle", 0.5f, 1f, -0.5f, 0.6f, 0.8f, 0.25f, 30, 40, gradientColors, false, new Vector3(0, -1, 0), new Vector3(1.5f, 2, 0),
            Vector3.zero, new Vector3(5, 10, 0), true, ParticleShaderEnum.alpha_blended, true, 20, true);
        ap.SimulateInWorldSpace = true;

        gradientColors = new Color[] { new Color(0.2f, 0, 0, 0), new Color(0.8f, 0, 0, 0.3f), new Color(1, 0, 0, 0.25f), new Color(1, 0, 0, 0.2f), new Color(1, 0, 0, 0) };
        AnimParticles ap2 = AnimParticles.CreateNew("textures/particles/ring64", 3, 3, -0.6f, 1, 1, 0, 3, 3, gradientColors, false, new Vector3(0, 0, 0), new Vector3(0.2f, 0.2f, 0),
            Vector3.zero, new Vector3(0, 0, 0), true, true, 0, 0.2f, ParticleShaderEnum.alpha_blended, true, 20, true);
        ap2.SimulateInWorldSpace = false;
        // The ring animation is parented to the spell particles and offset slightly along z, and
        // unlike its parent it is not simulated in world space.
        ap.AddChildAnim(ap2);
        ap2.transform.localPosition = new Vector3(0, 0, 0.05f);

        EventManager.AddEvent(new AnimSpellLoadEvent(ap));

        // Double clicks are dropped from the inherited list, and the cast, right-click and item
        // events are added so each can end targeting.
        typeList.Remove(typeof(GridDoubleClickEvent));
        typeList.Add(typeof(PetrifyGlyphCastEvent));
        typeList.Add(typeof(GridRightClickEvent));
        typeList.Add(typeof(InventoryTryUseItemEvent));
        typeList.Add(typeof(InventoryDragItemEvent));
    }

    public override void ProcessGameEvent(GridClickEvent _event)
    {
        int x = _event.mousePos.x;
        int y = _event.mousePos.y;

        // Nothing happens unless the cell is in bounds, revealed and reachable by the current
        // path.
        if (GameManager.gridManager.CurrentGrid.InBounds(x, y) && GameManager.gridManager.CurrentGrid.IsRevealed(x, y) && GameManager.interfaceManager.pathManager.IsValid)
        {
            if (GameManager.gridManager.CurrentGrid.IsEnemy(x, y))
            {
                EnemyBase enemy = GameManager.gridManager.CurrentGrid.GetEnemy(x, y);
                // An enemy is targeted only when the open info panel already shows that same
                // enemy, so the click acts as a confirmation of an enemy already on show.
                if (GameManager.interfaceManager.PanelStack.CurrentPanel.GetType() == typeof(EnemyInfoPanel) || GameManager.interfaceManager.PanelStack.CurrentPanel.GetType() == typeof(EnemySelectedInfoPanel))
                {
                    if (((EnemyInfoPanel)GameManager.interfaceManager.PanelStack.CurrentPanel).Enemy == enemy)
                    {
                        bool isPacifist = enemy.Effects.CheckEffect(typeof(PacifistEffect));
                        // Magic-immune or boss enemies that are not pacifists fall through with no
                        // action, and the handler stays active.
                        if (!enemy.IsMagicImmune() && !isPacifist)
                        {
                            if (!enemy.IsBoss)
                            {
                                // The move to the path's destination is queued before the mana
                                // spend. The spend event carries the cast to run if mana suffices
                                // and NotEnoughManaEvent otherwise.
                                EventManager.AddEvent(new MoveEvent(GameManager.interfaceManager.pathManager.CurrentDestination.x, GameManager.interfaceManager.pathManager.CurrentDestination.y));
                                EventManager.AddEvent(new SpendManaEvent(GameManager.player, GameManager.player.CalcManaCost(glyph.ManaCost), new PetrifyGlyphCastEvent(GameManager.player, glyph, GameManager.gridManager.CurrentGrid.GetEnemy(x, y)), new NotEnoughManaEvent(GameManager.player, glyph)));
                            }
                        }
                        else if(isPacifist)
                        {
                            // A pacifist is approached and its effect's events are fired instead
                            // of casting, with no mana spent, and targeting ends at once.
                            EventManager.AddEvent(new MoveEvent(GameManager.interfaceManager.pathManager.CurrentDestination.x, GameManager.interfaceManager.pathManager.CurrentDestination.y));
                            PacifistEffect pe = (PacifistEffect)enemy.Effects.GetEffectInstance(typeof(PacifistEffect));
                            pe.FireEvents();
                            RemoveHandler();
                        }
                    }
                }
            }
            else if (GameManager.gridManager.CurrentGrid.IsClear(x, y) && GameManager.gridManager.CurrentGrid.IsPassable(x, y))
            {
                // For an empty cell the player moves only to the second-to-last step of the path,
                // and the mana event is queued before that move, the reverse of the enemy case.
                GridPos secondStep = GameManager.interfaceManager.pathManager.LastStepButOne;
                EventManager.AddEvent(new SpendManaEvent(GameManager.player, GameManager.player.CalcManaCost(glyph.ManaCost - 2), new PetrifyGlyphCastEvent(GameManager.player, glyph, new GridPos(x, y)), new NotEnoughManaEvent(GameManager.player, glyph)));
                EventManager.AddEvent(new MoveEvent(secondStep.x, secondStep.y));
            }
        }
    }

    /// <summary>
    /// Predicts what a click on an enemy would queue, as simulated events; unlike the click it does
    /// not check magic immunity or the selected panel.
    /// </summary>
    public override void ProcessGameEvent(EnemyPredictionEvent _event)
    {
        if (!_event.enemy.Effects.CheckEffect(typeof(PacifistEffect)))
        {
            if (!_event.enemy.IsBoss)
            {
                EventManager.AddSimulatedEvent(new SpendManaEvent(GameManager.player, GameManager.player.CalcManaCost(glyph.ManaCost), new PetrifyGlyphCastEvent(GameManager.player, glyph, _event.enemy), new NotEnoughManaEvent(GameManager.player, glyph)));
            }
        }
        else
        {
            EventManager.AddSimulatedEvent(new PlayerInteractWithEnemyEvent(GameManager.player, _event.enemy));
        }
    }

    public override void ProcessGameEvent(MouseOverGridEvent _event)
    {
        InterfaceManager iManager = GameManager.interfaceManager;
        int x = _event.gridPos.x;
        int y = _event.gridPos.y;
        // Recomputes the path on every hover, so IsValid and LastStepButOne read by the click
        // handler reflect the last cell hovered.
        iManager.pathManager.GeneratePath(x, y);

        iManager.PanelStack.RemovePanels(RemoveOnEnum.MouseGridEvent);

        if (GameManager.gridManager.CurrentGrid.InBounds(x, y) && GameManager.gridManager.CurrentGrid.IsRevealed(x, y) && GameManager.interfaceManager.pathManager.IsValid)
        {
            if (GameManager.gridManager.CurrentGrid.IsClear(x, y) && GameManager.gridManager.CurrentGrid.IsPassable(x, y))
            {
                // Simulates the same reduced-cost cell cast that a click here would queue.
                EventManager.AddSimulatedEvent(new SpendManaEvent(GameManager.player, GameManager.player.CalcManaCost(glyph.ManaCost - 2), new PetrifyGlyphCastEvent(GameManager.player, glyph, new GridPos(x, y)), new NotEnoughManaEvent(GameManager.player, glyph)));
            }
        }
    }

    public virtual void ProcessGameEvent(PetrifyGlyphCastEvent _event)
    {
        RemoveHandler();
    }

    public virtual void ProcessGameEvent(GridRightClickEvent _event)
    {
        RemoveHandler();
    }

    public virtual void ProcessGameEvent(RemoveClickHandlerEvent _event)
    {
        RemoveHandler();
    }

    public virtual void ProcessGameEvent(InventoryTryUseItemEvent _event)
    {
        // Defers removal by queuing it at the end of the event queue instead of removing the
        // handler while this event is being dispatched.
        EventManager.AddEventAtEndOfQueue(new RemoveClickHandlerEvent());
    }

    public virtual void ProcessGameEvent(InventoryDragItemEvent _event)
    {
        EventManager.AddEventAtEndOfQueue(new RemoveClickHandlerEvent());
    }

    /// <summary>
    /// Shared exit path for cast, cancel and item use: it unregisters this handler, restores the
    /// saved one, clears the mouse animation and queues the cancel sound.
    /// </summary>
    protected void RemoveHandler()
    {
        EventManager.RemoveHandler(this);
        EventManager.AddHandler(oldClickHandler);

        EventManager.AddEvent(new AnimClearMouseEvent());
        EventManager.AddEvent(new AudioPetrifyCancelEvent(0));
    }
}

public class PetrifyExperienceEffect : AppliedEffect
{
    /// <summary>
    /// Defaults to 1 when the single-argument constructor is used.
    /// </summary>
    public int experienceVar;

    //---Constructor---
    public PetrifyExperienceEffect(EffectManager _effectManager)
        : base(_effectManager)
    {
        experienceVar = 1;
        Description = TextManager.getTextManager().GetText("EffectDescription_PetrifyExperienceEffect");
        ShortDescription = TextManager.getTextManager().GetText("EffectShortDescription_PetrifyExperienceEffect");
        spriteNum = 47151;
        borderStyle = 1;
    }

    public PetrifyExperienceEffect(EffectManager _effectManager, int _experienceVar)
        : base(_effectManager)
    {
        experienceVar = _experienceVar;
        Description = TextManager.getTextManager().GetText("EffectDescription_PetrifyExperienceEffect");
        ShortDescription = TextManager.getTextManager().GetText("EffectShortDescription_PetrifyExperienceEffect");
        spriteNum = 47151;
        borderStyle = 1;
    }
}
//GLYPH--------------------------------------------

public class PetrifyGlyph : GlyphItem
{
    public PetrifyGlyph() : base(0, 100, 5, typeof(LoadPetrifyGlyphEvent), TextManager.getTextManager().GetText("InvItemName_PetrifyGlyph"), "G_Petrify")
    {
        // Mana is not taken when the glyph is chosen; the click handler queues its own
        // SpendManaEvent once a target is picked.
        spendManaImmediately = false;
        description = TextManager.getTextManager().GetText("InvItemDescription_PetrifyGlyph");
        explanation = TextManager.getTextManager().GetText("InvItemExplanation_PetrifyGlyph");
        longDescription = TextManager.getTextManager().GetText("InvItemLongDesc_PetrifyGlyph");
        spriteNumber = 1031;
        AddedEffects.AddEffect(typeof(PetrifyExperienceEffect));
        useType = InventoryItemUseInfo.Glyph | InventoryItemUseInfo.Throw;
    }
}
//BOON--------------------------------------------

public class PetrifyGlyphBoonEffect : AppliedEffect
{
    //---Constructor---
    public PetrifyGlyphBoonEffect(EffectManager _effectManager)
        : base(_effectManager)
    {
        // Sets only the full description; no short description is assigned here.
        Description = TextManager.getTextManager().GetText("EffectDescription_BoonPetrifyGlyph");
        spriteNum = 52268;
        borderStyle = 1;
    }
}
//EVENT--------------------------------------------

public class PetrifyGlyphCastEvent : GlyphCastEvent
{
    public EnemyBase target;
    public GridPos pos;

    //---Constructor---
    public PetrifyGlyphCastEvent(PlayerObject _player, GlyphItem _glyphItem, EnemyBase _target)
        : base(_player, _glyphItem)
    {
        // Each constructor sets exactly one of target and pos and leaves the other null.
        target = _target;
        pos = null;
    }

    public PetrifyGlyphCastEvent(PlayerObject _player, GlyphItem _glyphItem, GridPos _pos)
        : base(_player, _glyphItem)
    {
        target = null;
        pos = _pos;
    }
}
//TASK--------------------------------------------

public class PetrifyTask : TaskBase
{
    //---Constructor---
    public PetrifyTask(int _targetNum, int _currentNum, TypeWrapper _targetType) : base(_targetNum, _currentNum, _targetType)
    {
    }

    //---Public Functions---
    public override void AddHandler()
    {
        EventManager.AddHandler(new PetrifyTaskHandler(this));
    }

    public override int CalcGoldReward()
    {
        // Gold is one and a half times the target count, rounded down: 5 gives 7, 6 gives 9.
        return Mathf.FloorToInt(targetNum * 1.5f);
    }

    public override string GetTaskString(bool _verbose)
    {
        string taskText;
        if (_verbose)
        {
            // Verbose text fills the localized format with progress and goal; the short form takes
            // no values.
            taskText = string.Format(TextManager.getTextManager().GetText("Task_Petrify_Verbose"), currentNum.ToString(), TargetNum.ToString());
        }
        else
        {
            taskText = string.Format(TextManager.getTextManager().GetText("Task_Petrify_Short"));
        }
        return taskText;
    }
}

//TASK HANDLER------------------------------------------------

public class PetrifyTaskHandler : TaskHandlerBase
{
    //---Constructor---
    public PetrifyTaskHandler(TaskBase _parentTask)
        : base(_parentTask)
    {
        typeList.Add(typeof(EnemyPetrifyEvent));
    }

    //---Process---
    public virtual void ProcessGameEvent(EnemyPetrifyEvent _event)
    {
        // Each petrify event seen adds one to the task's progress, with no check against the
        // target here.
        parentTask.CurrentNum++;
    }
}
