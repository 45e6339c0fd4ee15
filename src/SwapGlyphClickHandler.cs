/// <summary>
/// Stands in for the active click handler while a swap glyph waits for a target, and restores the
/// previous handler afterwards. Clicking a revealed enemy already shown in the enemy info panel
/// queues a SpendManaEvent wrapping a SwapGlyphCastEvent. That cast event, a right click or a
/// RemoveClickHandlerEvent removes this handler through RemoveHandler. Using or dragging an
/// inventory item queues that removal at the end of the queue. Pacifist targets turn the click into
/// a move instead.
/// </summary>
public class SwapGlyphClickHandler : GlyphClickHandler
{
	protected GlyphItem glyph;

	public SwapGlyphClickHandler(GameEventHandler _oldClickHandler, GlyphItem _glyph)
	{
		oldClickHandler = _oldClickHandler;
		glyph = _glyph;
		// The teleport loading animation starts as soon as the handler is built. RemoveHandler
		// queues the matching mouse-clear and teleport-cancel events.
		EventManager.AddEvent(new AnimTeleportLoadEvent());

		// Adjusts the inherited typeList: double clicks are dropped, and the cast, right-click and
		// inventory event types are added to match the overloads below.
		typeList.Remove(typeof(GridDoubleClickEvent));
		typeList.Add(typeof(SwapGlyphCastEvent));
		typeList.Add(typeof(GridRightClickEvent));

		typeList.Add(typeof(InventoryTryUseItemEvent));
		typeList.Add(typeof(InventoryDragItemEvent));
	}
	
	public override void ProcessGameEvent(GridClickEvent _event)
	{
		int gridX = _event.mousePos.x;
		int gridY = _event.mousePos.y;
		
		
		if (GameManager.gridManager.CurrentGrid.InBounds(gridX, gridY))
			if (GameManager.gridManager.CurrentGrid.IsRevealed(gridX, gridY))
				if (GameManager.gridManager.CurrentGrid.IsEnemy(gridX, gridY))
				{
					EnemyBase target = GameManager.gridManager.CurrentGrid.GetEnemy(gridX, gridY);
					if (GameManager.interfaceManager.PanelStack.CurrentPanel.GetType() == typeof(EnemyInfoPanel)
						|| GameManager.interfaceManager.PanelStack.CurrentPanel.GetType() == typeof(EnemySelectedInfoPanel))
					{
						// The click acts only when the current panel already shows this same
						// enemy; otherwise nothing happens and the handler stays.
						if (((EnemyInfoPanel)GameManager.interfaceManager.PanelStack.CurrentPanel).Enemy == target)
						{
							bool pacifist = target.Effects.CheckEffect(typeof(PacifistEffect));
							
							// A magic-immune enemy without PacifistEffect matches neither branch,
							// so the click is ignored and targeting continues.
							if (!target.IsMagicImmune() && !pacifist)
							{
								// The cost goes through CalcManaCost, and SpendManaEvent carries
								// both the cast event and a NotEnoughManaEvent. The cast event's
								// own overload later removes this handler.
								EventManager.AddEvent(new SpendManaEvent(GameManager.player, GameManager.player.CalcManaCost(glyph.ManaCost), new SwapGlyphCastEvent(GameManager.player, glyph, target), new NotEnoughManaEvent(GameManager.player, glyph)));
							}
							else if (pacifist)
							{
								//the swap is canceled, but the player is still allowed to move
								//a questionable attack switches to an acceptable one - in this case it's movement
								if (GameManager.interfaceManager.pathManager.IsValid)
								{
	            					// The move happens only when the path manager holds a valid
	            					// path, and the pacifist effect fires its events only in that
	            					// case.
	            					EventManager.AddEvent(new MoveEvent(GameManager.interfaceManager.pathManager.CurrentDestination.x, GameManager.interfaceManager.pathManager.CurrentDestination.y));
	            					PacifistEffect pacEffect = (PacifistEffect)target.Effects.GetEffectInstance(typeof(PacifistEffect));
	            					pacEffect.FireEvents();
	            				}

								// Runs for a pacifist target whether or not a move was queued, so
								// targeting always ends here.
								RemoveHandler();
							}
						}
					}
				}
	}
	
	public override void ProcessGameEvent(EnemyPredictionEvent _event)
	{
		
		// Hover predictions mirror the click using simulated events: non-pacifists get the
		// mana-and-cast chain, and pacifists get a path plus an interaction preview.
		if (!_event.enemy.Effects.CheckEffect(typeof(PacifistEffect)))
		{
			EventManager.AddSimulatedEvent(new SpendManaEvent(GameManager.player, GameManager.player.CalcManaCost(glyph.ManaCost), new SwapGlyphCastEvent(GameManager.player, glyph, _event.enemy), new NotEnoughManaEvent(GameManager.player, glyph)));
		}
		else
		{
			//use pacifist method - path to it, but don't take action
			GameManager.interfaceManager.pathManager.GeneratePath(_event.enemy.GridPosX, _event.enemy.GridPosY);
			EventManager.AddSimulatedEvent(new PlayerInteractWithEnemyEvent(GameManager.player, _event.enemy));
		}
	}
	
	public override void ProcessGameEvent(MouseOverGridEvent _event)
	{
		InterfaceManager interfaceManager = GameManager.interfaceManager;
		
		// Hovering only clears panels tagged for removal on mouse grid events.
		interfaceManager.PanelStack.RemovePanels(RemoveOnEnum.MouseGridEvent);
	}

	public virtual void ProcessGameEvent(SwapGlyphCastEvent _event)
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
		// Queued at the end so the inventory event is processed before the RemoveClickHandlerEvent
		// overload removes this handler.
		EventManager.AddEventAtEndOfQueue(new RemoveClickHandlerEvent());
	}

	public virtual void ProcessGameEvent(InventoryDragItemEvent _event)
	{
		EventManager.AddEventAtEndOfQueue(new RemoveClickHandlerEvent());
	}
	
	/// <summary>
	/// Every exit in this class ends here. It unregisters this handler and restores the one passed
	/// in at construction, then clears the mouse animation and queues a teleport cancel sound.
	/// </summary>
	protected void RemoveHandler()
	{
		EventManager.RemoveHandler(this);
		EventManager.AddHandler(oldClickHandler);
		EventManager.AddEvent(new AnimClearMouseEvent());
		EventManager.AddEvent(new AudioTeleportCancelEvent(0));
	}
}
