/*
 * Takes over grid input while a wall blast glyph is being aimed. The constructor builds a blue
 * smoke effect with a gray dust child and a spark event pump, queues it with an
 * AnimSpellLoadEvent, and adjusts the event types it listens for. Hovering a revealed wall queues
 * a simulated mana spend, and clicking one moves along the current path and queues the real spend,
 * which either casts the glyph or reports too little mana. Casting, right-clicking or a remove
 * event restores the previous handler; using or dragging an inventory item queues such a remove
 * event.
 */
using UnityEngine;

public class WallBlastClickHandler : GlyphClickHandler
{
    /// <summary>
    /// The glyph being aimed. It supplies the mana cost and is carried into the cast event.
    /// </summary>
    protected GlyphItem glyph;

    public WallBlastClickHandler(GameEventHandler _oldClickHandler, GlyphItem _glyph)
    {
        // Kept so that RemoveHandler can restore the previous handler.
        oldClickHandler = _oldClickHandler;
        glyph = _glyph;

        // Five color keys: transparent at both ends, with fading blue in between.
        Color[] bottomAlphas = {      new Color(1.0f, 1.0f, 1.0f, 0f),
            new Color(0.12f, 0.47f, 0.73f, 0.8f),
            new Color(0.09f, 0.35f, 0.6f, 0.6f),
            new Color(0.04f, 0.3f, 0.5f, 0.4f),
            new Color(0f, 0f, 0f, 0f)
        };

        AnimParticles animP = AnimParticles.CreateNew(
            "textures/particles/smoke1",
            0.5f,
            0.75f,
            -0.2f,
            0.55f,
            0.8f,
            0.2f,
            50,
            70,
            bottomAlphas,
            false,
            new Vector3(0f, -0.6f, 0f),
            new Vector3(1, 0.2f, 0),
            new Vector3(0f, -0.35f, 0),
            new Vector3(0.1f, 0.2f, 0),
            true,
            true,
            0f,
            0.3f,
            ParticleShaderEnum.alpha_blended,
            true,
            20f,
            true);

        animP.SimulateInWorldSpace = true;

        // A new array is assigned rather than the old one edited, so the smoke keeps its blue
        // keys. These keys are gray and transparent at both ends.
        bottomAlphas = new Color[]
        {
            new Color (.5f, .5f, .5f, 0),
            new Color (.73f, .73f, .73f, 0.5f),
            new Color (.6f, .6f, .6f, .6f),
            new Color (.5f, .5f, .5f, .4f),
            new Color (.3f, .3f, .3f, 0)
        };

        AnimParticles animGrayDust = AnimParticles.CreateNew(
            "textures/particles/smoke4",
            0.3f,
            0.75f,
            -.1f,
            0.35f,
            0.5f,
            0.4f,
            20,
            30,
            bottomAlphas,
            false,
            new Vector3(0f, 0f, 0f),
            new Vector3(0.2f, 0.2f, 0.1f),
            new Vector3(0f, -0.35f, 0),
            new Vector3(0.1f, 0.2f, 0),
            true,
            true,
            0f,
            .3f,
            ParticleShaderEnum.alpha_blended,
            true,
            20f,
            true);

        animGrayDust.SimulateInWorldSpace = true;

        // The dust becomes a child of the smoke, so loading the smoke brings the dust with it.
        animP.AddChildAnim(animGrayDust);
        // Set after parenting, so the small z offset is relative to the smoke.
        animGrayDust.transform.localPosition = new Vector3(0f, 0f, -.01f);






        AnimEventPump eventPump = AnimEventPump.CreateNew(
            typeof(AnimWallBlastSparkEvent),
            new object[] { 0f },
            0.06f,
            false);
        // Jitters the pump's firing time by 0.02.
        eventPump.FireTimeVariation = 0.02f;

        animP.AddChildAnim(eventPump);
        eventPump.transform.localPosition = new Vector3();



        // Only the parent smoke is loaded; the dust and the spark pump travel with it as children.
        EventManager.AddEvent(new AnimSpellLoadEvent(animP));
        // Double clicks are dropped while aiming. The cast event is added so this handler sees its
        // own cast and can remove itself.
        typeList.Remove(typeof(GridDoubleClickEvent));
        typeList.Add(typeof(WallBlastGlyphCastEvent));

        // Right clicks cancel directly, while inventory use and drag cancel through a queued
        // remove event.
        typeList.Add(typeof(GridRightClickEvent));
        typeList.Add(typeof(InventoryTryUseItemEvent));
        typeList.Add(typeof(InventoryDragItemEvent));
    }

    public override void ProcessGameEvent(GridClickEvent _event)
    {
        int x = _event.mousePos.x;
        int y = _event.mousePos.y;

        // All four checks must pass: in bounds, revealed, a valid path and a wall flag on the
        // cell. Any other click is ignored and aiming continues.
        if (GameManager.gridManager.CurrentGrid.InBounds(x, y) &&
            GameManager.gridManager.CurrentGrid.IsRevealed(x, y) &&
            GameManager.interfaceManager.pathManager.IsValid &&
            (GameManager.gridManager.CurrentGrid.GetGridFlags(new GridPos(x, y)) & GridFlags.GRIDFLAG_WALL) > 0)
        {
            // Queued ahead of the mana spend, toward the path's current destination.
            EventManager.AddEvent(new MoveEvent(GameManager.interfaceManager.pathManager.CurrentDestination.x,
                                    GameManager.interfaceManager.pathManager.CurrentDestination.y));

            // The player's CalcManaCost is applied to the glyph cost. The spend carries both
            // outcomes: the cast on the clicked cell, or a NotEnoughManaEvent.
            EventManager.AddEvent(new SpendManaEvent(
                GameManager.player,
                GameManager.player.CalcManaCost(glyph.ManaCost),
                new WallBlastGlyphCastEvent(GameManager.player, glyph, new GridPos(x, y)),
                new NotEnoughManaEvent(GameManager.player, glyph)));
        }
    }

    public override void ProcessGameEvent(MouseOverGridEvent _event)
    {
        InterfaceManager iManager = GameManager.interfaceManager;

        int x = _event.gridPos.x;
        int y = _event.gridPos.y;

        // The path is regenerated on every hover, so a later click uses the latest destination.
        iManager.pathManager.GeneratePath(x, y, true);

        // Clears the panels flagged for removal on mouse grid events.
        iManager.PanelStack.RemovePanels(RemoveOnEnum.MouseGridEvent);

        // Unlike a click, the hover check doesn't require a valid path.
        if (GameManager.gridManager.CurrentGrid.InBounds(x, y) &&
            GameManager.gridManager.CurrentGrid.IsRevealed(x, y) &&
            (GameManager.gridManager.CurrentGrid.GetGridFlags(new GridPos(x, y)) & GridFlags.GRIDFLAG_WALL) > 0)
        {
        // Simulated rather than real; the actual spend is queued only on click.
        EventManager.AddSimulatedEvent(new SpendManaEvent(
            GameManager.player,
            GameManager.player.CalcManaCost(glyph.ManaCost),
            new WallBlastGlyphCastEvent(GameManager.player, glyph, new GridPos(x, y)),
            new NotEnoughManaEvent(GameManager.player, glyph)));
        }
    }

    public virtual void ProcessGameEvent(WallBlastGlyphCastEvent _event)
    {
        // A cast ends aiming.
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
        // Queued at the end so the inventory event is handled before this handler is removed.
        EventManager.AddEventAtEndOfQueue(new RemoveClickHandlerEvent());
    }
    public virtual void ProcessGameEvent(InventoryDragItemEvent _event)
    {
        EventManager.AddEventAtEndOfQueue(new RemoveClickHandlerEvent());
    }

    protected void RemoveHandler()
    {
        // Removes this handler, restores the old one, clears the mouse animation and cancels the
        // wall break audio.
        EventManager.RemoveHandler(this);
        EventManager.AddHandler(oldClickHandler);
        EventManager.AddEvent(new AnimClearMouseEvent());
        EventManager.AddEvent(new AudioWallBreakCancelEvent(0f));
    }

}
