using System;

// Handles clicks on grid squares containing enemies for using the fireball glyph.
public class FireballClickHandler : GlyphClickHandler
{
	/// <summary>
	/// The glyph whose mana cost is charged when the fireball is cast.
	/// </summary>
	protected GlyphItem glyph;

	/// <summary>
	/// Swaps in for the normal click handler while a fireball is being aimed; the old one comes
	/// back on removal.
	/// </summary>
	public FireballClickHandler(GameEventHandler _oldClickHandler, GlyphItem _glyph) : base()
	{
		oldClickHandler = _oldClickHandler;
		glyph = _glyph;
		EventManager.AddEvent(new AnimFireballLoadEvent());
	
		// Double clicks are dropped so they do not act while aiming.
		typeList.Remove(typeof (GridDoubleClickEvent));
		
		// Add the fireball glyph event.
		typeList.Add(typeof (FireballGlyphCastEvent));
		
		// Add the right click mouse event.
		typeList.Add(typeof (GridRightClickEvent));
		
		// Add the inventory try use event - removes the handler after the glyph has been cast.
		typeList.Add(typeof (InventoryTryUseItemEvent));

		// Add the inventory drag event - removes the handler after the glyph has been cast.
		typeList.Add(typeof (InventoryDragItemEvent));

	}
	
	// Processes clicks on a grid element.
	// Also activates the fireball glyph if the clicked grid element is within view and contains the selected enemy.
	public override void ProcessGameEvent(GridClickEvent _event)
	{
		// Mouse position is already in grid squares.
		Int32 gridX = _event.mousePos.x;
		Int32 gridY = _event.mousePos.y;

		// Check the position is in bounds, revealed, reachable, and contains an enemy.
		if (GameManager.gridManager.CurrentGrid.InBounds(gridX ,gridY) &&
			GameManager.gridManager.CurrentGrid.IsRevealed(gridX, gridY) && 
			GameManager.interfaceManager.pathManager.IsValid && 
			GameManager.gridManager.CurrentGrid.IsEnemy(gridX, gridY))
		{
			EnemyBase enemy = GameManager.gridManager.CurrentGrid.GetEnemy(gridX, gridY);
			
			// The target must already be selected in the info panel, so the first click selects
			// and a second click on the same enemy casts.
			if (GameManager.interfaceManager.PanelStack.CurrentPanel.GetType() == typeof (EnemyInfoPanel) || 
				GameManager.interfaceManager.PanelStack.CurrentPanel.GetType() == typeof (EnemySelectedInfoPanel))
			{
				// The cast assumes any EnemySelectedInfoPanel can be treated as an EnemyInfoPanel.
				if (((EnemyInfoPanel)GameManager.interfaceManager.PanelStack.CurrentPanel).Enemy == enemy)
				{
                    // A pacifist enemy fires its own events instead of taking the spell.
                    bool hasPacifistEffect = enemy.Effects.CheckEffect(typeof(PacifistEffect));    // Check for pacifist effect.

					// A magic-immune enemy without pacifism gets nothing, and the handler stays
					// active.
					if (!enemy.IsMagicImmune() && !hasPacifistEffect)
					{
						// Add the move event.
						EventManager.AddEvent(new MoveEvent(GameManager.interfaceManager.pathManager.CurrentDestination.x, GameManager.interfaceManager.pathManager.CurrentDestination.y));

						// Add the fireball event.
						AttackInfoObject attackInfo = new AttackInfoObject(GameManager.player, enemy);
						// The cast only happens if mana is spent; otherwise the not-enough-mana
						// event fires.
						EventManager.AddEvent(new SpendManaEvent(GameManager.player, GameManager.player.CalcManaCost(glyph.ManaCost),
							new FireballGlyphCastEvent(GameManager.player, glyph, enemy, attackInfo), new NotEnoughManaEvent(GameManager.player, glyph)));
					}
                    else if (hasPacifistEffect)
                    {
                        // Add the move event.
                        EventManager.AddEvent(new MoveEvent(GameManager.interfaceManager.pathManager.CurrentDestination.x, GameManager.interfaceManager.pathManager.CurrentDestination.y));

                        // Fire the pacifist effect.
                        PacifistEffect pacifistEffect = (PacifistEffect)enemy.Effects.GetEffectInstance(typeof(PacifistEffect));
                        // Assumes the effect instance exists, since CheckEffect just found it.
                        pacifistEffect.FireEvents();

                        // The glyph can't be cast now, so finish up.
                        RemoveHandler();
                    }
				}
			}
		}
	}
	
	//processes an enemy prediction - fireball Prediction
	public virtual void ProcessGameEvent(EnemyPredictionEvent _event)
	{
        // Check to see if we're not dealing with pacifist effect.
        if (!_event.enemy.Effects.CheckEffect(typeof(PacifistEffect)))
        {
            // Add predicting fireball glyph event.
            AttackInfoObject attackInfo = new AttackInfoObject(GameManager.player, _event.enemy);
            // Simulated, so the prediction shows the result without spending mana or casting.
            EventManager.AddSimulatedEvent(new SpendManaEvent(GameManager.player, GameManager.player.CalcManaCost(glyph.ManaCost),
                new FireballGlyphCastEvent(GameManager.player, glyph, _event.enemy, attackInfo), new NotEnoughManaEvent(GameManager.player, glyph)));

            // Add predicting next fireball event.
            EventManager.AddEvent(new SimulateNextFireballEvent(GameManager.player, _event.enemy, glyph, attackInfo));

            // Marks that a prediction has started, for the base handler's use.
            predictionStarted = true;
        }
        else
        {
            // Add pacifist effect prediction instead.
            EventManager.AddSimulatedEvent(new PlayerInteractWithEnemyEvent(GameManager.player, _event.enemy));
        }
	}
	
	//processes mouse overs on the grid, for mouse over path generation
	public override void ProcessGameEvent(MouseOverGridEvent _event)
	{
		// Each mouse move rebuilds the path that the move event uses on click.
		InterfaceManager interfaceManager = GameManager.interfaceManager;
		
		Int32 gridX = _event.gridPos.x;
		Int32 gridY = _event.gridPos.y;
		
		interfaceManager.pathManager.GeneratePath(gridX, gridY);
		
		// Closes panels tied to mouse-over, such as enemy info, when the cursor moves.
		interfaceManager.PanelStack.RemovePanels(RemoveOnEnum.MouseGridEvent);
	}
	
	//processes a fireball glyph cast event - removes the glyph cast handler
	public virtual void ProcessGameEvent(FireballGlyphCastEvent _event)
	{			
		// A cast always ends aiming, so one glyph use means one fireball.
		RemoveHandler();
	}

	//processes a right click is on the grid, by removing back to the old click event handler -
	// cancels out of the fireball glyph.
	public virtual void ProcessGameEvent(GridRightClickEvent _event)
	{
		// A right click cancels aiming without spending mana.
		RemoveHandler();
	}
	
	//processes a request to remove the click handler
	public virtual void ProcessGameEvent(RemoveClickHandlerEvent _event)
	{
		// Shared exit for item use and dragging, queued at the end so their own events run first.
		RemoveHandler();
	}

	//processes a request to try using an item - removes the click handler, but adds its own events first
	public virtual void ProcessGameEvent(InventoryTryUseItemEvent _event)
	{							
		//item has been pressed, or is being dragged
		EventManager.AddEventAtEndOfQueue(new RemoveClickHandlerEvent());
	}

	//processes a request to try dragging an item - removes the click handler, but adds its own events first
	public virtual void ProcessGameEvent(InventoryDragItemEvent _event)
	{
		//item has been pressed, or is being dragged
		EventManager.AddEventAtEndOfQueue(new RemoveClickHandlerEvent());
	}

	//remove this handler and reinstate old one
	protected void RemoveHandler()
	{
		//remove this handler
		EventManager.RemoveHandler(this);
		
		//reinstate the old mouse click handler
		EventManager.AddHandler(oldClickHandler);
		
		// Clear the cast glyph mouse event.
		EventManager.AddEvent(new AnimClearMouseEvent());
		
		// Play the 'end glyph cast' sound.
		EventManager.AddEvent(new AudioFireballEndLoopEvent(0.0f));
	}
}
