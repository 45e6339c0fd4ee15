/*
 * Keeps one enemy selected, with its info panel open, while the player acts against it. The
 * constructor finds the enemy on the given tile, pushes an EnemySelectedInfoPanel onto the panel
 * stack and queues a glow pickup on that tile. Movement, knockback, blink and retreat events queue
 * a PollSelectionReachEvent, which rebuilds the path to the enemy and then either moves the glow
 * or closes the selection. Radial button events record hover and click state in the public flags,
 * which the inventory-use handler reads. UnselectEnemy removes the panel, the glow and this
 * handler itself.
 */
using UnityEngine;
using System;

public class LastEnemySelectionHandler : GameEventHandler
{

    /// <summary>
    /// When true, using a targeted item while this handler's panel is on top of the stack also
    /// queues a spoof click and a panel refresh.
    /// </summary>
    public bool             keyboardSupport;

    protected  EnemyBase                 enemy;
    protected  EnemySelectedInfoPanel    panel;
    /// <summary>
    /// A radial button click sets this, so the next CloseRadialSelectionEvent only refreshes the
    /// panel; every path that must really close clears it first.
    /// </summary>
    public     bool                      keepMenuOpen;
    /// <summary>
    /// Set by RadialCancelSpoofClickEvent. It blocks the item use and the spoof click of the next
    /// InventoryUseItemEvent, which then clears it, so one cancel covers one use.
    /// </summary>
    public     bool                      cancelSpoof;
    /// <summary>
    /// True between a RadialButtonMouseOverEvent and the next mouse-out; an inventory use only
    /// triggers the item while this is set.
    /// </summary>
    public     bool                      overButton;
    /// <summary>
    /// Type of the item last hovered, clicked or used from the radial menu; null for a plain attack
    /// button or after the pointer leaves.
    /// </summary>
    public     Type                       lastItem;
    /// <summary>
    /// Tile where the glow was last placed; PollSelectionReachEvent compares it with the enemy's
    /// current tile to notice that the enemy moved.
    /// </summary>
    protected  int lastX;
    protected  int lastY;
	
    public LastEnemySelectionHandler(GridPos _gridPos) : base(905)
	{
        // Event types this handler registers for, each matched by a ProcessGameEvent overload
        // below.
        typeList.Add(typeof(CloseRadialSelectionEvent));
        typeList.Add(typeof(RadialSpoofClickEvent));
        typeList.Add(typeof(RadialCancelSpoofClickEvent));
        typeList.Add(typeof(RadialButtonClickEvent));
        typeList.Add(typeof(RadialButtonClickEndEvent));
        typeList.Add(typeof(RadialButtonMouseOverEvent));
        typeList.Add(typeof(RadialButtonMouseOutEvent));
        typeList.Add(typeof(EnemyDeathEvent));
        typeList.Add(typeof(EnemyQuietRemoveEvent));
        typeList.Add(typeof(EnemyBlinkEvent));
        typeList.Add(typeof(EnemyPetrifyEvent));
        typeList.Add(typeof(EnemyKnockBackEvent));
        typeList.Add(typeof(EnemyBlinkEvent));
        typeList.Add(typeof(EnemyRetreatEvent));
        typeList.Add(typeof(PlayerManaEvent));
        typeList.Add(typeof(InventoryUseItemEvent));
        typeList.Add(typeof(InventoryAddItemEvent));
        typeList.Add(typeof(InventoryRemoveItemEvent));
        typeList.Add(typeof(InventoryDragReleaseEvent));
        typeList.Add(typeof(RefreshMouseOverGridEvent));
        typeList.Add(typeof(MouseOverGridEvent));
        typeList.Add(typeof(MoveEvent));
        typeList.Add(typeof(DungeonStairsEvent));
        typeList.Add(typeof(GridClickEvent));
        typeList.Add(typeof(GridRightClickEvent));
        typeList.Add(typeof(InventoryMouseOverItemEvent));
        typeList.Add(typeof(InventoryMouseExitItemEvent));
        typeList.Add(typeof(UIChangeTabEvent)); 
        typeList.Add(typeof(PollSelectionReachEvent));
        typeList.Add(typeof(GlowSelectSpawnEvent));
        
        simulatedTypeList.Add(typeof(InventoryTryUseItemEvent));

        // The enemy is read once here and dereferenced throughout, so the tile passed in must hold
        // an enemy.
        enemy = GameManager.gridManager.CurrentGrid.GetEnemy(_gridPos.x, _gridPos.y);

        lastX = _gridPos.x;
        lastY = _gridPos.y;

        panel = EnemySelectedInfoPanel.CreateNew(enemy, this);

        GameManager.interfaceManager.PanelStack.AddPanel(panel, true);
        panel.RepopulateButtons();

        // Queued at the end of the queue, so the glow appears after the events already waiting;
        // the GlowSelectSpawnEvent overload below places the pickup.
        EventManager.AddEventAtEndOfQueue( new GlowSelectSpawnEvent(GameManager.gridManager.CurrentGrid, new GridPos(enemy.GridPosX, enemy.GridPosY)) );

        keepMenuOpen = false;
        cancelSpoof = false;
        overButton = false;
        
	}
    
    // For displaying the stats of the defender in the UI
    public EnemyBase Enemy
    {
        get { return enemy; }
    }

    /// <summary>
    /// Removes at most one GlowSelectEnemyPickup from the tile. The exact-type check skips other
    /// pickups, and the break stops after the first match; a tile with no glow is left unchanged.
    /// </summary>
    public void KillGlow(GridPos _glowPos)
    {
        foreach (PickupBase pickup in enemy.ParentLevel.GetPickupList( _glowPos.x, _glowPos.y ))
        {
            if (pickup.GetType() == typeof(GlowSelectEnemyPickup))
            {
                enemy.ParentLevel.RemovePickup(_glowPos.x, _glowPos.y, pickup);
                pickup.Kill();
                break;
            }
        }
    }

    // This pickup is important for determining valid tiles to be clicked on for movement.
    public virtual void ProcessGameEvent(GlowSelectSpawnEvent _event)
    {
        PickupBase newPickup = new GlowSelectEnemyPickup();
        newPickup.PlaceInGrid(_event.parentLevel, _event.gridX, _event.gridY);
    }

    public void ProcessGameEvent(DungeonStairsEvent _event)
    {
        // The glow is removed at the last recorded tile, and keepMenuOpen is cleared so the queued
        // close really unselects instead of being absorbed.
        KillGlow(new GridPos(lastX, lastY));
        keepMenuOpen = false;
        EventManager.AddEvent(new CloseRadialSelectionEvent());
    }

    // Contending for selection focus. 
    public void ProcessGameEvent(UIChangeTabEvent _event)
    {

        // A non-negative index past the end of the panel stack is ignored; a negative index means
        // the panel comes from selectedTab. E.g. with two panels, index 2 returns here and index
        // -1 uses selectedTab.
        if (_event.tabIndex >= 0 && _event.tabIndex >= GameManager.interfaceManager.PanelStack.Count)
        {
            return;
        }

        InfoPanelBase currentPanel;
        if (_event.tabIndex >= 0)
        {
            currentPanel = GameManager.interfaceManager.PanelStack.GetPanel(_event.tabIndex);
        }
        else
        {
            currentPanel = _event.selectedTab;
        }
        
        if (currentPanel != null)
        {
            if (currentPanel.GetType() == typeof(EnemySelectedInfoPanel) || currentPanel.GetType() == typeof(EnemyInfoPanel))
            {
                EnemyBase pe = ((EnemyInfoPanel)currentPanel).Enemy;
                int x = pe.GridPosX;
                int y = pe.GridPosY;
            }
        }
    }

    public void ProcessGameEvent(RefreshMouseOverGridEvent _event)
    {
        EventManager.AddEvent(new UIRefreshPanelEvent(panel));
    }

    public void ProcessGameEvent(MouseOverGridEvent _event)
    {

    }

    public void ProcessGameEvent(PlayerManaEvent _event)
    {
        EventManager.AddEvent(new UIRefreshPanelEvent(panel));
    }

    public void ProcessGameEvent(InventoryUseItemEvent _event)
    {
        // Ignored unless this handler's panel is the current panel of the stack.
        if (GameManager.interfaceManager.PanelStack.CurrentPanel != panel)
        {
            return;
        }



        // The item is used here only while the pointer is over a radial button and no cancel is
        // pending.
        if (overButton && !cancelSpoof)
        {
            _event.item.UseItem();
            panel.buttonClicked = true;
        }

        if (keyboardSupport)
        {
            // Bit test on the use-type flags: the branch runs when the Targeted bit is set,
            // whatever other bits are present.
            if ( (_event.item.UseType & InventoryItemUseInfo.Targeted) == InventoryItemUseInfo.Targeted && !cancelSpoof)
            {
                EventManager.AddEvent(new RadialSpoofClickEvent());
                EventManager.AddEvent(new UIRefreshPanelEvent(panel));
            }
            
        }

        cancelSpoof = false;
        lastItem = _event.item.GetType();
        
    }

    public void ProcessGameEvent(EnemyKnockBackEvent _event)
    {
        // If the event's recorded tile differs from the enemy's current tile, the glow left at the
        // recorded tile is removed.
        if ( _event.enemyGridPos.x != _event.enemy.GridPosX || _event.enemyGridPos.y != _event.enemy.GridPosY )
        {
            KillGlow(_event.enemyGridPos);
        }
        // Polled at the end of the queue, so the reach check runs after the events already
        // waiting.
        EventManager.AddEventAtEndOfQueue(new PollSelectionReachEvent());
    }

    public void ProcessGameEvent(EnemyRetreatEvent _event)
    {
        EventManager.AddEventAtEndOfQueue(new PollSelectionReachEvent());
    }

    public void ProcessGameEvent(EnemyBlinkEvent _event)
    {
        EventManager.AddEventAtEndOfQueue(new PollSelectionReachEvent());
    }

    public void ProcessGameEvent(MoveEvent _event)
    {

        // While an AttackEvent or SpendManaEvent is still unprocessed, focus switches to this
        // panel instead of polling the enemy's reach.
        if (EventManager.GetUnProcessessedEventsByType(typeof(AttackEvent)).Count > 0 || EventManager.GetUnProcessessedEventsByType(typeof(SpendManaEvent)).Count > 0)
        {
            EventManager.AddEvent(new UIChangeTabEvent(GameManager.interfaceManager.PanelStack, panel, true));
        }
        else
        {
            EventManager.AddEventAtEndOfQueue(new PollSelectionReachEvent());
        }
        
    }

    public void ProcessGameEvent(PollSelectionReachEvent _event)
    {

        // Rebuilds the path to the enemy's tile; IsValid below reflects this path.
        GameManager.interfaceManager.pathManager.GeneratePath(enemy.GridPosX, enemy.GridPosY, false);

        // Acts when the enemy left the recorded tile or the path became invalid. E.g. recorded
        // (4,5) and enemy now at (5,5): the glow at (4,5) goes, the record becomes (5,5), and a
        // new glow is queued there if that tile is revealed and the path is valid; otherwise the
        // selection closes. With the enemy still at (4,5) and a valid path, nothing happens.
        if (enemy.GridPosX != lastX || enemy.GridPosY != lastY || !GameManager.interfaceManager.pathManager.IsValid)
        {
            KillGlow(new GridPos(lastX, lastY));
            lastX = enemy.GridPosX;
            lastY = enemy.GridPosY;

            // Our monster could have stepped away.
            if (enemy.ParentLevel.IsRevealed(lastX, lastY) && GameManager.interfaceManager.pathManager.IsValid )
            {
                EventManager.AddEvent(new GlowSelectSpawnEvent(GameManager.gridManager.CurrentGrid, new GridPos(enemy.GridPosX, enemy.GridPosY)));
            }
            else
            {
                // Oh no they got away!
                keepMenuOpen = false;
                EventManager.AddEvent(new CloseRadialSelectionEvent());
            }
        }

    }

    public void ProcessGameEvent(GridClickEvent _event)
    {

    }

    public void ProcessGameEvent(InventoryDragReleaseEvent _event)
    {
        panel.buttonClicked = true;
    }

    public void ProcessGameEvent(InventoryRemoveItemEvent _event)
    {
        panel.buttonClicked = true;
        EventManager.AddEventAtEndOfQueue(new UIRefreshPanelEvent(panel));
    }

    public void ProcessGameEvent(InventoryAddItemEvent _event)
    {
        panel.buttonClicked = true;
        EventManager.AddEventAtEndOfQueue(new UIRefreshPanelEvent(panel));
    }

    public void ProcessGameEvent(CloseRadialSelectionEvent _event)
    {
        // One close is absorbed per radial click. The flag is cleared and the panel refreshed, so
        // a second close, or one that comes with the flag already clear, unselects the enemy.
        if (keepMenuOpen)
        {
            keepMenuOpen = false;
            panel.buttonClicked = true;
            EventManager.AddEventAtEndOfQueue(new UIRefreshPanelEvent(panel));
            return;
        }
        else
        {
            UnselectEnemy();
        }

    }

    public void UnselectEnemy()
    {
        // Ask for a right click if the ClickHandler is not active because of a left click.
        if (EventManager.GetHandlerByType(typeof(ClickHandler)).GetType() != typeof(ClickHandler))
        {
            EventManager.AddEvent(new GridRightClickEvent(new GridPos()));
        }

        // Panels are removed by type; then the glow at the enemy's current tile is removed and
        // this handler is unregistered.
        GameManager.interfaceManager.PanelStack.RemovePanels(typeof(EnemySelectedInfoPanel));
        KillGlow(new GridPos(enemy.GridPosX, enemy.GridPosY));
        EventManager.RemoveHandler(this);
        EventManager.AddEventAtEndOfQueue(new AnimClearMouseEvent());
        
    }

    public void ProcessGameEvent(EnemyQuietRemoveEvent _event)
    {
        // Only reacts to this handler's enemy. Clearing keepMenuOpen keeps the close from being
        // absorbed, and a close is queued only if none is pending, so two such events close once.
        if (_event.enemy == enemy)
        {
            keepMenuOpen = false;
            panel.buttonClicked = false;

            if (EventManager.GetUnProcessessedEventsByType(typeof(CloseRadialSelectionEvent)).Count == 0)
            {
                EventManager.AddEvent(new CloseRadialSelectionEvent());
            }
        }
    }

    public void ProcessGameEvent(EnemyDeathEvent _event)
    {
        // Same rule as quiet removal: a close is queued only when no CloseRadialSelectionEvent is
        // waiting.
        if (_event.enemy == enemy)
        {
            keepMenuOpen = false;
            panel.buttonClicked = false;
            if (EventManager.GetUnProcessessedEventsByType(typeof(CloseRadialSelectionEvent)).Count == 0)
            {
                EventManager.AddEvent(new CloseRadialSelectionEvent());
            }
        }
    }



    public void ProcessGameEvent(EnemyPetrifyEvent _event)
    {
        // Like death, but panel.buttonClicked is left as it is.
        if (_event.enemy == enemy )
        {
            keepMenuOpen = false;
            if (EventManager.GetUnProcessessedEventsByType(typeof(CloseRadialSelectionEvent)).Count == 0)
            {
                EventManager.AddEvent(new CloseRadialSelectionEvent());
            }
        }
    }

    public void ProcessGameEvent(GridRightClickEvent _event)
    {
        // Unselects only when the handler registered under ClickHandler is exactly that type and
        // the clicked tile holds no enemy; lastItem is cleared in every case.
        if (EventManager.GetHandlerByType(typeof(ClickHandler)).GetType() == typeof(ClickHandler) && !GameManager.gridManager.CurrentGrid.IsEnemy(_event.mousePos.x, _event.mousePos.y)) {
            UnselectEnemy();
        }
        lastItem = null;
    }

    public void ProcessGameEvent(InventoryMouseOverItemEvent _event)
    {
        // We do not want to predict fights with Equipment.
        panel.noFightPrediction = true;
        panel.RefreshPanel();
    }

    public void ProcessGameEvent(InventoryMouseExitItemEvent _event)
    {
        panel.noFightPrediction = false;
        lastItem = null;
        panel.RefreshPanel();
    }

    public void ProcessGameEvent(RadialButtonClickEvent _event)
    {
        // Normal attack if no item used
        if (_event.item == null)
        {
            // Builds the path to the enemy and moves to its current destination; that MoveEvent
            // then reaches this handler's MoveEvent overload.
            GameManager.interfaceManager.pathManager.GeneratePath(enemy.GridPosX, enemy.GridPosY);
            EventManager.AddEvent(new MoveEvent(GameManager.interfaceManager.pathManager.CurrentDestination.x, GameManager.interfaceManager.pathManager.CurrentDestination.y));

        }
        // If we throw something then don't path, 
        else if ( (_event.item.UseType & InventoryItemUseInfo.Ranged) == 0)
        {
            // Bit test: an item without the Ranged bit gets a path to the enemy but no move, and a
            // ranged item gets no path at all.
            GameManager.interfaceManager.pathManager.GeneratePath(enemy.GridPosX, enemy.GridPosY);
        }


        // Set on every radial click, so the next CloseRadialSelectionEvent refreshes the panel
        // instead of unselecting.
        keepMenuOpen = true;
        if (_event.item != null)
        {
            lastItem = _event.item.GetType();
        }
        else
        {
            lastItem = null;
        }
        
    }

    public void ProcessGameEvent(RadialButtonClickEndEvent _event)
    {
        panel.buttonClicked = true;
        EventManager.AddEvent(new UIRefreshPanelEvent(panel));
    }

    public void ProcessGameEvent(RadialButtonMouseOverEvent _event)
    {

        overButton = true;
        panel.ResetPredictionText();
        if (_event.item != null)
        {
            lastItem = _event.item.GetType();
            
        }
        else
        {
            lastItem = null;
        }

    }

    public void ProcessGameEvent(RadialButtonMouseOutEvent _event)
    {

        overButton = false;
        lastItem = null;
    }

    public void ProcessGameEvent(RadialCancelSpoofClickEvent _event)
    {
        cancelSpoof = true;
    }

    public void ProcessGameEvent(RadialSpoofClickEvent _event)
    {
        // Builds the path to the enemy. A grid click on the enemy's tile is queued only when a
        // handler is registered under ClickHandler and is not exactly ClickHandler; the null check
        // covers the case where none is registered.
        GameManager.interfaceManager.pathManager.GeneratePath(enemy.GridPosX, enemy.GridPosY);

        if (EventManager.GetHandlerByType(typeof(ClickHandler)) != null && EventManager.GetHandlerByType(typeof(ClickHandler)).GetType() != typeof(ClickHandler))
        {
            EventManager.AddEvent( new GridClickEvent(new GridPos(enemy.GridPosX, enemy.GridPosY)));
        }

    }

    public void ProcessSimulatedGameEvent(InventoryTryUseItemEvent _event)
    {
        // Forwards the simulated attempt's item and its canUse result to the panel's SetUsability.
        panel.SetUsability(_event.item, _event.canUse);
        
    }

    
}
