/*
 * Puts clicks into poison-targeting mode: the constructor builds and plays a looping particle
 * animation, passes it on in AnimSpellLoadEvent and adjusts the handled event types. Clicking a
 * revealed enemy whose info panel is open queues a move to the path destination and a mana spend
 * that ends either in PoisonGlyphCastEvent or in NotEnoughManaEvent. The cast, a right click, a
 * pacifist target or RemoveClickHandlerEvent ends the mode, and using or dragging an inventory
 * item queues that removal event. Leaving the mode restores the click handler saved at
 * construction.
 */
using System;
using UnityEngine;

public class PoisonClickHandler : GlyphClickHandler
{
    /// <summary>
    /// Glyph whose ManaCost prices every spend queued here; it is also passed to the cast and the
    /// not-enough-mana events.
    /// </summary>
    protected GlyphItem glyph;

    public PoisonClickHandler(GameEventHandler _oldClickHandler, GlyphItem _glyph)
    {
        oldClickHandler = _oldClickHandler;

        glyph = _glyph;

        AnimBase spellAnim = AnimBase.CreateNew(true);

        // Random phase in [0, π) shared by both sine moves, the second adding 0.02, so each
        // handler's sway starts at a different point.
        float randomSoffset = UnityEngine.Random.Range(0f, ((float)Math.PI));

        AnimSinMove sinmove = AnimSinMove.CreateNew(new Vector3(0.1f, 0f, 0f), 1.2f, randomSoffset, true);

        AnimSinMove sinmove2 = AnimSinMove.CreateNew(new Vector3(-0.07f, 0f, 0f), 1.25f, randomSoffset + 0.02f, true);

        Color[] colors = new Color[5] { new Color(0.0784f, 0.353f, 0.0f, 0.0f), new Color(0.3176f, 0.569f, 0.114f, 0.2f), new Color(0.7686f, 0.867f, 0.0117f, 0.2f), new Color(1.0f, 1.0f, 1.0f, 0.15f), new Color(1.0f, 1.0f, 1.0f, 0.0f) };

        // Size jitter gives a value between 1.0 and 1.2, drawn again for each smoke column.
        float particleSize = UnityEngine.Random.Range(-0.1f, 0.1f) + 1.1f;

        AnimParticles particles2 = AnimParticles.CreateNew("textures/particles/smoke3", 0.05f, 0.06f, 0.7f, particleSize, particleSize, 0.0f, 100, 100, colors, false, new Vector3(UnityEngine.Random.Range(-0.1f, 0.1f), 1.5f, 0.0f), new Vector3(0f, 0f, 0f), new Vector3(0.0f, -0.2f, 0.0f), new Vector3(0.05f, 0.05f, 0.0f), true, true, 0.0f, 0f, ParticleShaderEnum.alpha_blended, true, 20f , true);

        particles2.SimulateInWorldSpace = true;

        particleSize = UnityEngine.Random.Range(-0.1f, 0.1f) + 1.1f;

        AnimParticles particles3 = AnimParticles.CreateNew("textures/particles/smoke3", 0.05f, 0.06f, 0.7f, particleSize, particleSize, 0.0f, 100, 100, colors, false, new Vector3(UnityEngine.Random.Range(-0.1f, 0.1f), 1.7f, 0.0f), new Vector3(0f, 0f, 0f), new Vector3(0.0f, -0.2f, 0.0f), new Vector3(0.05f, 0.05f, 0.0f), true, true, 0.0f, 0f, ParticleShaderEnum.alpha_blended, true, 20f, true);

        particles3.SimulateInWorldSpace = true;

        colors = new Color[5] { new Color(0.173f, 0.675f, 0.008f, 0.2f), new Color(0.173f, 0.675f, 0.008f, 0.2f), new Color(0.173f, 0.675f, 0.008f, 0.3f), new Color(0.635f, 0.835f, 0.011f, 0.2f), new Color(0.635f, 0.835f, 0.011f, 0.0f) };

        AnimParticles particles4 = AnimParticles.CreateNew("textures/particles/smoke4", 0.5f, 1.1f, 0.0f, 0.2f, 0.3f, 0.1f, 40, 50, colors, false, new Vector3(0, 0, 0f), new Vector3(0.1f, 0.1f, 0.0f), new Vector3(0f, 0.00f, 0.0f), new Vector3(0.05f, 0.05f, 0.0f), true, true, 0.0f, 3f, ParticleShaderEnum.additive, true, 20f, true);

        particles4.SimulateInWorldSpace = true;

        colors = new Color[5] { new Color(0.173f, 0.675f, 0.008f, 1f), new Color(0.173f, 0.675f, 0.008f, 1.0f), new Color(0.173f, 0.675f, 0.008f, 1), new Color(0.635f, 0.835f, 0.011f, 1.0f), new Color(0.635f, 0.835f, 0.011f, 1f) };

        AnimParticles particles5 = AnimParticles.CreateNew("textures/particles/bubbleparticlehihole", 0.2f, 0.2f, 0.0f, 0.6f, 0.7f, 0.5f, 6, 8, colors, false, new Vector3(0, -0.6f, 0f), new Vector3(0.5f, 0.0f, 0.0f), new Vector3(0f, -1.7f, 0.0f), new Vector3(0.1f, -0.05f, 0.0f), true, true, 0.0f, 3f, ParticleShaderEnum.alpha_blended, true, 20f, true);

        particles5.SimulateInWorldSpace = true;

        // particles2 and particles3 hang under the sine moves so each smoke column sways, while
        // particles4 and particles5 attach straight to the root without that motion.
        sinmove.AddChildAnim(particles2);

        sinmove2.AddChildAnim(particles3);

        spellAnim.AddChildAnim(sinmove);

        spellAnim.AddChildAnim(sinmove2);

        spellAnim.AddChildAnim(particles4);

        particles4.transform.localPosition = new Vector3(0, 0, -0.01f);

        spellAnim.AddChildAnim(particles5);

        // Shifts the second column sideways by a random amount in [-0.1, 0.1], so the two columns
        // rarely line up.
        sinmove2.transform.localPosition = new Vector3(UnityEngine.Random.Range(-0.1f, 0.1f), 0f , 0f);

        spellAnim.Play(0f, true);

        EventManager.AddEvent(new AnimSpellLoadEvent(spellAnim));

        // Double clicks stop being handled in this mode, and the added types route casts, right
        // clicks and inventory actions to the handlers below.
        typeList.Remove(typeof(GridDoubleClickEvent));

        typeList.Add(typeof(PoisonGlyphCastEvent));

        typeList.Add(typeof(GridRightClickEvent));

        typeList.Add(typeof(InventoryTryUseItemEvent));

        typeList.Add(typeof(InventoryDragItemEvent));
    }

    /// <summary>
    /// Acts only on an in-bounds, revealed enemy cell with a valid path, and only when the open
    /// enemy panel shows that same enemy. A target that is magic-immune or undead but not pacifist
    /// gets nothing queued, and the mode stays active.
    /// </summary>
    public override void ProcessGameEvent(GridClickEvent _event)
    {
        int targetX = _event.mousePos.x;

        int targetY = _event.mousePos.y;

        if (GameManager.gridManager.CurrentGrid.InBounds(targetX, targetY) && GameManager.gridManager.CurrentGrid.IsRevealed(targetX, targetY) && GameManager.interfaceManager.pathManager.IsValid && GameManager.gridManager.CurrentGrid.IsEnemy(targetX, targetY))
        {
            EnemyBase target = GameManager.gridManager.CurrentGrid.GetEnemy(targetX, targetY);

            if (GameManager.interfaceManager.PanelStack.CurrentPanel.GetType() == typeof(EnemyInfoPanel) || GameManager.interfaceManager.PanelStack.CurrentPanel.GetType() == typeof(EnemySelectedInfoPanel))
            {
                if (((EnemyInfoPanel)GameManager.interfaceManager.PanelStack.CurrentPanel).Enemy == target)
                {
                    bool pacifist = target.Effects.CheckEffect(typeof(PacifistEffect));

                    if (!target.IsMagicImmune() && !pacifist)
                    {
                        if (!target.Effects.CheckEffect(typeof(UndeadEffect)))
                        {
                            EventManager.AddEvent(new MoveEvent(GameManager.interfaceManager.pathManager.CurrentDestination.x, GameManager.interfaceManager.pathManager.CurrentDestination.y));

                            // Spending is left to SpendManaEvent, which carries both the cast and
                            // the NotEnoughManaEvent outcome; the handler leaves only when the
                            // cast event reaches it.
                            EventManager.AddEvent(new SpendManaEvent(GameManager.player, GameManager.player.CalcManaCost(glyph.ManaCost), new PoisonGlyphCastEvent(GameManager.player, glyph, target), new NotEnoughManaEvent(GameManager.player, glyph)));
                        }
                    }
                    else if (pacifist)
                    {
                        EventManager.AddEvent(new MoveEvent(GameManager.interfaceManager.pathManager.CurrentDestination.x, GameManager.interfaceManager.pathManager.CurrentDestination.y));

                        PacifistEffect pacEff = (PacifistEffect)target.Effects.GetEffectInstance(typeof(PacifistEffect));

                        pacEff.FireEvents();

                        // No cast follows for a pacifist, so the mode ends here once its events
                        // fire.
                        RemoveHandler();
                    }
                }
            }
        }
    }

    /// <summary>
    /// Simulated counterpart of the click: a mana-spend cast, or a plain interaction for pacifists,
    /// with no magic-immune or undead check.
    /// </summary>
    public override void ProcessGameEvent(EnemyPredictionEvent _event)
    {
        if (!_event.enemy.Effects.CheckEffect(typeof(PacifistEffect)))
        {
            EventManager.AddSimulatedEvent(new SpendManaEvent(GameManager.player, GameManager.player.CalcManaCost(glyph.ManaCost), new PoisonGlyphCastEvent(GameManager.player, glyph, _event.enemy), new NotEnoughManaEvent(GameManager.player, glyph)));
        }
        else
        {
            EventManager.AddSimulatedEvent(new PlayerInteractWithEnemyEvent(GameManager.player, _event.enemy));
        }
    }

    /// <summary>
    /// Each hover recomputes the path, and the click handler later uses its CurrentDestination as
    /// the move target.
    /// </summary>
    public override void ProcessGameEvent(MouseOverGridEvent _event)
    {
        InterfaceManager _interfaceManager = GameManager.interfaceManager;

        int targetX = _event.gridPos.x;

        int targetY = _event.gridPos.y;

        _interfaceManager.pathManager.GeneratePath(targetX, targetY);

        _interfaceManager.PanelStack.RemovePanels(RemoveOnEnum.MouseGridEvent);
    }

    public virtual void ProcessGameEvent(PoisonGlyphCastEvent _event) 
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

    /// <summary>
    /// Removal is queued at the end rather than done directly, so it happens through the
    /// RemoveClickHandlerEvent handler after the events already waiting.
    /// </summary>
    public virtual void ProcessGameEvent(InventoryTryUseItemEvent _event)
    {
        EventManager.AddEventAtEndOfQueue(new RemoveClickHandlerEvent());
    }

    public virtual void ProcessGameEvent(InventoryDragItemEvent _event)
    {
        EventManager.AddEventAtEndOfQueue(new RemoveClickHandlerEvent());
    }
    
    /// <summary>
    /// Swaps the saved handler back in and queues AnimClearMouseEvent and AudioPoisonCancelEvent;
    /// every exit from the mode passes through here.
    /// </summary>
    protected void RemoveHandler()
    {
        EventManager.RemoveHandler(this);

        EventManager.AddHandler(oldClickHandler);

        EventManager.AddEvent(new AnimClearMouseEvent());

        EventManager.AddEvent(new AudioPoisonCancelEvent(0f));
    }
} 
