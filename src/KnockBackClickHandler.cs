/*
 * Temporarily replaces the game's click handler while the knock back glyph is being aimed, and
 * restores the previous handler once the spell is cast, cancelled or an inventory action begins.
 * The constructor saves the handler it displaces, builds a three-layer particle animation and
 * queues it for loading. Hovering the grid plans a path. Clicking an enemy already shown in the
 * enemy info panel queues a move along that path and then a mana spend that either casts the glyph
 * or reports too little mana; the resulting cast event removes this handler. Enemy predictions
 * queue the same spend as a simulated event to preview the attack.
 */
using UnityEngine;

public class KnockBackClickHandler : GlyphClickHandler
{
	protected GlyphItem glyph;
	
	public KnockBackClickHandler(GameEventHandler _oldClickHandler, GlyphItem _glyph) : base()
	{
        // Stored so RemoveHandler can put it back.
        oldClickHandler = _oldClickHandler;
		glyph = _glyph;
		
		#region ANIM_SPELL
		Color[] colours1 = { new Color(0.5f, 0.5f, 0.5f, 0.8f), new Color(0.8f, 0.8f, 0f, 0.8f), new Color(1.0f, 1.0f, 0.0f, 0.6f), new Color(0.8f, 0.8f, 0.8f, 0.3f), new Color(0.4f, 0.4f, 0.4f, 0.0f) };
		AnimParticles impactRing = AnimParticles.CreateNew("textures/particles/spikyRing", 0.5f, 0.7f, 1.5f, 0.7f, 0.8f, 0.0f, 3, 5, colours1, false,	new Vector3(0.0f, 0.0f, 0.0f), new Vector3(0.3f, 0.3f, 0.0f),
		    default(Vector3), new Vector3(0.0f, 0.0f, 0.0f), true, true, 0.0f, 0.2f, ParticleShaderEnum.alpha_blended, true, 20f, true);
		impactRing.SimulateInWorldSpace = true;
		
		Color[] colours2 = { new Color(0.2f, 0.2f, 0.2f, 0.0f), new Color(0.8f, 0.8f, 0.8f, 0.3f), new Color(1.0f, 1.0f, 1.0f, 0.25f), new Color(1.0f, 1.0f, 1.0f, 0.20f), new Color(1.0f, 1.0f, 1.0f, 0.00f) };
		AnimParticles forcefield = AnimParticles.CreateNew("textures/particles/offRing", 0.05f, 0.8f, 1f, 0.7f, 0.8f, 0.1f, 40, 40, colours2, false,
		    new Vector3(0.0f, 0.0f, 0.0f), new Vector3(0.5f, 0.5f, 0.0f), default(Vector3), new Vector3(0.0f, 0.0f, 0.0f), true, true, 0.0f, 0.2f, ParticleShaderEnum.additive, true, 20f, true);
		forcefield.SimulateInWorldSpace = true;
		
		Color[] colours3 = { new Color(0.2f, 0.2f, 0.15f, 0.0f), new Color(0.8f, 0.8f, 0.533f, 0.3f), new Color(1.0f, 1.0f, 0.666f, 0.25f), new Color(1.0f, 1.0f, 0.666f, 0.20f), new Color(1.0f, 1.0f, 0.666f, 0.00f) };
		AnimParticles centreGlow = AnimParticles.CreateNew("textures/particles/ring64", 0.5f, 0.5f, 2f, 1, 1, 0.0f, 3, 3, colours3, false,
		    new Vector3(0.0f, 0.0f, 0.0f), new Vector3(0.2f, 0.2f, 0.0f), new Vector3(0.0f, 0.0f, 0.0f), new Vector3(0.0f, 0.0f, 0.0f), true, true, 0.0f, 0.2f, ParticleShaderEnum.alpha_blended, true, 20f, true);
		centreGlow.SimulateInWorldSpace = false;
		
		// forcefield and centreGlow become children of impactRing, so only the ring is passed to
		// AnimSpellLoadEvent; the small positive z offsets below separate the three layers in
		// depth.
		impactRing.AddChildAnim(forcefield);
		impactRing.AddChildAnim(centreGlow);
		
		forcefield.transform.localPosition = new Vector3(0.0f, 0.0f, 0.1f);
		centreGlow.transform.localPosition = new Vector3(0.0f, 0.0f, 0.05f);
		
		EventManager.AddEvent(new AnimSpellLoadEvent(impactRing));
		#endregion
		
		// Adds the events that end aiming, plus the cast event itself.
		typeList.Add(typeof(KnockBackGlyphCastEvent));
		typeList.Add(typeof(GridRightClickEvent));
		typeList.Add(typeof(InventoryTryUseItemEvent));
		typeList.Add(typeof(InventoryDragItemEvent));
	}
	
	
	public override void ProcessGameEvent(GridClickEvent _event)
	{
		int xPos = _event.mousePos.x;
		int yPos = _event.mousePos.y;
		
		// Every condition must hold or the click is ignored and aiming continues: the cell is in
		// bounds and revealed, the planned path is valid, an enemy stands there, and the info
		// panel currently shows that same enemy.
		if(GameManager.gridManager.CurrentGrid.InBounds(xPos, yPos) && GameManager.gridManager.CurrentGrid.IsRevealed(xPos, yPos))
		{
			if(GameManager.interfaceManager.pathManager.IsValid)
			{
				if(GameManager.gridManager.CurrentGrid.IsEnemy(xPos, yPos))
				{
					EnemyBase enemy = GameManager.gridManager.CurrentGrid.GetEnemy(xPos, yPos);
					if(GameManager.interfaceManager.PanelStack.CurrentPanel.GetType() == typeof(EnemyInfoPanel) || GameManager.interfaceManager.PanelStack.CurrentPanel.GetType() == typeof(EnemySelectedInfoPanel))
					{
						if(((EnemyInfoPanel)GameManager.interfaceManager.PanelStack.CurrentPanel).Enemy == enemy)
						{
                            bool pacifist = enemy.Effects.CheckEffect(typeof(PacifistEffect));

                            // An enemy that is magic-immune and not pacifist matches neither
                            // branch, so nothing is queued and the handler stays.
                            if (!enemy.IsMagicImmune() && !pacifist)
                            {
                                AttackInfoObject attack = new AttackInfoObject(GameManager.player, enemy);

                                // The move is queued before the mana spend so the player reaches
                                // the path's destination first; the handler is not removed here
                                // but when the resulting KnockBackGlyphCastEvent arrives.
                                EventManager.AddEvent(new MoveEvent(GameManager.interfaceManager.pathManager.CurrentDestination.x, GameManager.interfaceManager.pathManager.CurrentDestination.y));
                                EventManager.AddEvent(new SpendManaEvent(GameManager.player, GameManager.player.CalcManaCost(glyph.ManaCost), new KnockBackGlyphCastEvent(GameManager.player, glyph, GameManager.gridManager.CurrentGrid.GetEnemy(xPos, yPos), attack), new NotEnoughManaEvent(GameManager.player, glyph)));
                            }
                            else if (pacifist)
                            {
                                // A pacifist target gets the move and the effect's own events
                                // instead of a cast, and aiming ends at once.
                                EventManager.AddEvent(new MoveEvent(GameManager.interfaceManager.pathManager.CurrentDestination.x, GameManager.interfaceManager.pathManager.CurrentDestination.y));
                                PacifistEffect effect = (PacifistEffect)enemy.Effects.GetEffectInstance(typeof(PacifistEffect));
                                effect.FireEvents();
                                RemoveHandler();
                            }
						}
					}
				}
			}
		}
	}
	
	public override void ProcessGameEvent(EnemyPredictionEvent _event)
	{
        if (!_event.enemy.Effects.CheckEffect(typeof(PacifistEffect)))
        {
            AttackInfoObject attack = new AttackInfoObject(GameManager.player, _event.enemy);
            // Queues the same spend-and-cast chain as a real click, but as a simulated event; the
            // attack object it fills is then given to the UI event for display.
            EventManager.AddSimulatedEvent(new SpendManaEvent(GameManager.player, GameManager.player.CalcManaCost(glyph.ManaCost), new KnockBackGlyphCastEvent(GameManager.player, glyph, _event.enemy, attack), new NotEnoughManaEvent(GameManager.player, glyph)));

            EventManager.AddEvent(new UIProcessAttackInfoEvent(attack, _event.enemy));
            predictionStarted = true;
        }
        else
        {
            EventManager.AddSimulatedEvent(new PlayerInteractWithEnemyEvent(GameManager.player, _event.enemy));
        }
	}
	
	public override void ProcessGameEvent(MouseOverGridEvent _event)
	{
		InterfaceManager IM = GameManager.interfaceManager;
		int mouseX = _event.gridPos.x;
		int mouseY = _event.gridPos.y;
		
		// The path generated here is what the click handler later checks through IsValid and
		// CurrentDestination.
		IM.pathManager.GeneratePath(mouseX, mouseY);
		
		IM.PanelStack.RemovePanels(RemoveOnEnum.MouseGridEvent);
	}
	
	public virtual void ProcessGameEvent(KnockBackGlyphCastEvent _event)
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
        // Queued at the end, so events already waiting are processed before the handler is
        // removed.
        EventManager.AddEventAtEndOfQueue(new RemoveClickHandlerEvent());
    }

    public virtual void ProcessGameEvent(InventoryDragItemEvent _event)
    {
        EventManager.AddEventAtEndOfQueue(new RemoveClickHandlerEvent());
    }

    protected void RemoveHandler()
	{
		// Swaps this handler for the saved one, then clears the aiming cursor animation and queues
		// the cancel audio; this also runs after a successful cast.
		EventManager.RemoveHandler(this);
        EventManager.AddHandler(oldClickHandler);
		EventManager.AddEvent(new AnimClearMouseEvent());
		EventManager.AddEvent(new AudioKnockBackCancelEvent());
	}
}
