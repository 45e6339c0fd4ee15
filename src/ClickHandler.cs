/*
 * Turns player clicks and mouse movement on the grid into game events. Clicks and double clicks on
 * in-bounds, revealed cells become move, attack, pickup or stairs events. A right click asks for
 * the enemy at that cell to be selected. A drag from an enemy, from the player or from a reachable
 * wall opens a radial selection handler. Two flags carry state between events: spellJustFailed
 * holds off attacks and enemy radial menus after a mana failure, and predictionStarted keeps
 * UIProcessAttackInfoEvent from starting a new attack prediction while one is running.
 */
using System.Reflection;
using UnityEngine;

public class ClickHandler : GameEventHandler
{
    protected GameEventHandler oldClickHandler;
    /// <summary>
    /// Set by NotEnoughManaEvent. While it is set, clicking an enemy does not attack it and
    /// dragging from an enemy does not open the radial menu.
    /// </summary>
    protected bool         spellJustFailed;
    /// <summary>
    /// Holds the mouse cell at the moment the spell failed. Hovering any other in-bounds position
    /// clears both this field and spellJustFailed.
    /// </summary>
    protected GridPos      spellFailedGridPos;

    /// <summary>
    /// Not set in the constructor, so it starts false. EnemyPredictionEvent sets it when it queues
    /// a simulated attack, and UIProcessAttackInfoEvent clears it.
    /// </summary>
    protected bool         predictionStarted;

    public ClickHandler()
        : base( 1 )  //constructor
    {
        oldClickHandler           = null;

        typeList.Add( typeof( GridClickEvent              ) );
        typeList.Add( typeof( GridRightClickEvent         ) );
        typeList.Add( typeof( GridDoubleClickEvent        ) );

        typeList.Add( typeof( MouseOverGridEvent          ) );
        typeList.Add( typeof( MouseOverGridDragEvent      ) );

        typeList.Add( typeof( NotEnoughManaEvent          ) );
        typeList.Add( typeof( EnemyPredictionEvent        ) );
        typeList.Add( typeof( UIProcessAttackInfoEvent    ) );
        typeList.Add( typeof( PlayerInteractWithEnemyEvent ) );
        typeList.Add( typeof( RemoveClickHandlerEvent     ) );

        spellJustFailed    = false;
        spellFailedGridPos = null;
    }

    public GameEventHandler OldClickHandler
    {
        get { return oldClickHandler; }
        set { oldClickHandler = value; }
    }

    /// <summary>
    /// Runs the base hook first, then clears the failed-spell state so that an old failure cannot
    /// block attacks.
    /// </summary>
    public override void PreAdditionHook()
    {
        base.PreAdditionHook();
        spellJustFailed    = false;
        spellFailedGridPos = null;
    }

    public virtual void ProcessGameEvent( PlayerInteractWithEnemyEvent _event )
    {
        if( _event.enemy.Effects.CheckEffect( typeof( PacifistEffect ) ) )
        {
            PacifistEffect pEffect = (PacifistEffect)_event.enemy.Effects.GetEffectInstance( typeof( PacifistEffect ) );
            pEffect.FireEvents();
        }
    }

    /// <summary>
    /// Nothing happens unless the path is valid. The move is queued first and any attack after it.
    /// An attack also needs the clicked enemy to be the one shown in the topmost info panel, so
    /// clicking an enemy whose panel is not on top only moves.
    /// </summary>
    public virtual void ProcessGameEvent( GridClickEvent _event )
    {
        int playerPosX = _event.mousePos.x;
        int playerPosY = _event.mousePos.y;

        if( GameManager.gridManager.CurrentGrid.InBounds( playerPosX, playerPosY ) 
        &&  GameManager.gridManager.CurrentGrid.IsRevealed( playerPosX, playerPosY ) )
        {
            if( GameManager.interfaceManager.pathManager.IsValid )
            {
                EventManager.AddEvent( new MoveEvent(   GameManager.interfaceManager.pathManager.CurrentDestination.x,
                                                        GameManager.interfaceManager.pathManager.CurrentDestination.y ) );
                if( GameManager.gridManager.CurrentGrid.IsEnemy( playerPosX, playerPosY ) )
                {
                    EnemyBase enemy = GameManager.gridManager.CurrentGrid.GetEnemy( playerPosX, playerPosY );
                    if( GameManager.interfaceManager.PanelStack.CurrentPanel.GetType() == typeof( EnemyInfoPanel )
                    ||  GameManager.interfaceManager.PanelStack.CurrentPanel.GetType() == typeof( EnemySelectedInfoPanel )   )
                    {
                        EnemyInfoPanel currentPanel = (EnemyInfoPanel)GameManager.interfaceManager.PanelStack.CurrentPanel;
                        if( currentPanel.Enemy == enemy )
                        {
                            // A click never attacks a pacifist enemy; its effect fires its own
                            // events instead.
                            if( enemy.Effects.CheckEffect( typeof( PacifistEffect ) ) )
                            {
                                PacifistEffect pEffect = (PacifistEffect)enemy.Effects.GetEffectInstance( typeof( PacifistEffect ) );
                                pEffect.FireEvents();
                            }
                            else if( !spellJustFailed )
                            {
                                AttackInfoObject attackInfo = new AttackInfoObject( GameManager.player, enemy );
                                EventManager.AddEvent( new AttackEvent( GameManager.player, enemy, attackInfo ) );
                            }
                        }
                    }
                }
            }
        }
    }

    public virtual void ProcessGameEvent( GridRightClickEvent _event )
    {
        EventManager.AddEvent( new SelectEnemyAtPosEvent( _event.mousePos ) );
    }

    public virtual void ProcessGameEvent( GridDoubleClickEvent _event )
    {
        int playerPosX = _event.mousePos.x;
        int playerPosY = _event.mousePos.y;

        if( GameManager.gridManager.CurrentGrid.InBounds( playerPosX, playerPosY )
        &&  GameManager.gridManager.CurrentGrid.IsRevealed( playerPosX, playerPosY ) )
        {
            // Clicking the player's own cell works even without a valid path, so items underfoot
            // can be picked up.
            if( GameManager.interfaceManager.pathManager.IsValid
            || ( GameManager.player.GridPosX == playerPosX && GameManager.player.GridPosY == playerPosY )      )
            {
                foreach( PickupBase pickup in GameManager.gridManager.CurrentGrid.GetPickupList( playerPosX, playerPosY ) )
                {
                    if( pickup.pickupEventType != null )
                    {
                        // The pickup's event is built by reflection: the first constructor from
                        // GetConstructors is called with the pickup as its only argument, so that
                        // constructor must accept exactly that. The built event is never queued;
                        // its type only decides what gets queued.
                        ConstructorInfo[] pickupConstructors = pickup.pickupEventType.GetConstructors();
                        GameEvent newEvent                   = (GameEvent)pickupConstructors[0].Invoke( new object[]{ pickup } );
                        
                        if( newEvent.GetType() == typeof( UIAddPickupPanel ) )
                        {
                            UIAddPickupPanel pickupEvent = (UIAddPickupPanel)newEvent;
                            // If the inventory cannot take the item, the pickup stays where it is,
                            // but the loop still stops at this pickup.
                            if( GameManager.player.Inventory.CanAddItem( pickupEvent.item.item ) )
                            {
                                EventManager.AddEvent( new ItemPickupEvent( pickupEvent.item.item, (PickupInteraction)pickup ) );
                            }
                        }
                        if( newEvent.GetType() == typeof( UIAddDungeonStairsPanel ) )
                        {
                            EventManager.AddEventAtEndOfQueue( new DungeonStairsEvent( (DungeonStairsInteraction)pickup ) );
                        }

                        break;  // only trigger 1 pickup event (first one in the pickup list that actually does anything)
                    }
                }

                // Runs the mouse-over logic again for the same cell, which regenerates the path
                // and removes the panels tied to grid mouse events.
                EventManager.AddEventAtEndOfQueue( new MouseOverGridEvent( new GridPos( playerPosX, playerPosY ) ) );
            }
        }
    }

    /// <summary>
    /// A pacifist enemy gets a simulated interaction instead of an attack. Otherwise one new
    /// AttackInfoObject is shared by the simulated AttackEvent and the queued
    /// SimulateNextAttackEvent.
    /// </summary>
    public virtual void ProcessGameEvent( EnemyPredictionEvent _event )
    {
        if( _event.enemy.Effects.CheckEffect( typeof( PacifistEffect ) ) )
        {
            EventManager.AddSimulatedEvent( new PlayerInteractWithEnemyEvent( GameManager.player, _event.enemy ) );
        }
        else
        {
            AttackInfoObject attackInfo = new AttackInfoObject( GameManager.player, _event.enemy );

            EventManager.AddSimulatedEvent( new AttackEvent( GameManager.player, _event.enemy, attackInfo ) );
            EventManager.AddEvent( new SimulateNextAttackEvent( GameManager.player, _event.enemy, attackInfo ) );
            predictionStarted = true;
        }
    }

    /// <summary>
    /// A prediction starts only when none is running, and the flag is always cleared afterwards.
    /// The first such event after a prediction starts only clears the flag; the next one starts a
    /// new prediction.
    /// </summary>
    public virtual void ProcessGameEvent( UIProcessAttackInfoEvent _event )
    {
        if( !predictionStarted )
        {
            EventManager.AddEvent( new EnemyPredictionEvent( GameManager.player, _event.enemy ) );
        }
        predictionStarted = false;
    }

    public virtual void ProcessGameEvent( MouseOverGridEvent _event )
    {
        InterfaceManager interfaceManager = GameManager.interfaceManager;

        interfaceManager.pathManager.GeneratePath( _event.gridPos.x, _event.gridPos.y );

        interfaceManager.PanelStack.RemovePanels( RemoveOnEnum.MouseGridEvent );

        if( spellJustFailed )
        {
            // The block lifts only when the mouse is over an in-bounds position other than
            // spellFailedGridPos; moving off the grid keeps it in place.
            if( GameManager.gridManager.CurrentGrid.InBounds( _event.gridPos ) && _event.gridPos != spellFailedGridPos )
            {
                spellJustFailed    = false;
                spellFailedGridPos = null;
            }
        }
    }

    /// <summary>
    /// Works from the cell where the drag started. That cell must be reachable or the player must
    /// hold a ranged item. Each branch adds a RadialSelectionHandler only if none is registered and
    /// the drag-select mode is not Off.
    /// </summary>
    public virtual void ProcessGameEvent( MouseOverGridDragEvent _event )
    {
        int playerPosX = _event.gridPosFrom.x;
        int playerPosY = _event.gridPosFrom.y;

        if(     GameManager.gridManager.CurrentGrid.InBounds( playerPosX, playerPosY )
            &&  GameManager.gridManager.CurrentGrid.IsRevealed( playerPosX, playerPosY ) )
        {
            if(     GameManager.interfaceManager.pathManager.TestReachability( playerPosX, playerPosY, true )
                ||  GameManager.player.Inventory.HasRangedItem() )
            {
                if( GameManager.gridManager.CurrentGrid.IsEnemy( playerPosX, playerPosY ) )
                {
                    EnemyBase enemy = GameManager.gridManager.CurrentGrid.GetEnemy( playerPosX, playerPosY );
                    // A drag from an enemy also waits out a recent failed spell; a drag from the
                    // player's own cell does not.
                    if(     !spellJustFailed
                        &&  EventManager.GetHandlerByType( typeof( RadialSelectionHandler ) ) == null
                        &&  InfoCarrier.GetInfoCarrier().DragSelectMode != DragModeEnum.Off )
                    {
                        EventManager.AddHandler( new RadialSelectionHandler( _event.gridPosFrom ) );
                    }
                }
                else if( playerPosX == GameManager.player.GridPosX && playerPosY == GameManager.player.GridPosY )
                {
                    if(     EventManager.GetHandlerByType( typeof( RadialSelectionHandler ) ) == null
                        &&  InfoCarrier.GetInfoCarrier().DragSelectMode != DragModeEnum.Off )
                    {
                        EventManager.AddHandler( new RadialSelectionHandler( _event.gridPosFrom ) );
                    }
                }
                else if(     GameManager.gridManager.CurrentGrid.IsWall( playerPosX, playerPosY )
                         &&  GameManager.interfaceManager.pathManager.TestReachability( playerPosX, playerPosY, true )
                         &&  EventManager.GetHandlerByType( typeof( RadialSelectionHandler ) ) == null
                         &&  InfoCarrier.GetInfoCarrier().DragSelectMode != DragModeEnum.Off )
                {
                    EventManager.AddHandler( new RadialSelectionHandler( _event.gridPosFrom ) );
                }
            }
        }
    }

    /// <summary>
    /// Records the failure and the current mouse cell, then queues the unable-to-use audio event.
    /// </summary>
    public virtual void ProcessGameEvent( NotEnoughManaEvent _event )
    {
        spellJustFailed    = true;
        spellFailedGridPos = GameManager.interfaceManager.GetCurrentMouseGridPos();
        EventManager.AddEvent( new AudioItemUnableToUseEvent( 0f ) );
    }
}
