/*
 * Turns game and UI events into changes to the on-screen interface. The constructor registers each
 * event type with the base handler, and every type in that list has a matching ProcessGameEvent
 * overload below. Most handlers act on the shared PanelStack, either directly through the manager
 * or by queuing follow-up events such as UIRefreshTabCurrentPanelEvent. One tile-highlight sprite
 * is kept in gridSelectorSprite and rebuilt by SetGridSelector whenever the hovered or selected
 * tile changes.
 */
using UnityEngine;
using System.Reflection;

public class InterfaceHandler : GameEventHandler
{
    protected InterfaceManager manager;
    protected PlayerObject player;
    protected InventoryItem itemToConvert;
    protected bool waitingForTargetItem;
    protected CodexMainPanel codex;
    /// <summary>
    /// The single highlight sprite currently on the grid; SetGridSelector destroys it before
    /// creating a replacement.
    /// </summary>
    protected SpriteBase gridSelectorSprite;

    public InterfaceHandler(InterfaceManager _manager) : base(900)
    {
        // AttackEvent goes into simulatedTypeList rather than typeList, so it is answered by
        // ProcessSimulatedGameEvent and not by a ProcessGameEvent overload.
        simulatedTypeList.Add(typeof(AttackEvent));
        typeList.Add(typeof(SelectEnemyAtPosEvent));
        typeList.Add(typeof(MouseOverGridEvent));
        typeList.Add(typeof(RefreshMouseOverGridEvent));
        typeList.Add(typeof(MoveEvent));
        typeList.Add(typeof(PickupRefreshEvent));
        typeList.Add(typeof(PlayerDealMeleeDamageEvent));
        typeList.Add(typeof(PlayerDealSpellDamageEvent));
        typeList.Add(typeof(InventoryAddItemEvent));
        typeList.Add(typeof(UIRegisterPopupPanelEvent));
        typeList.Add(typeof(UIUnregisterPopupPanelEvent));
        typeList.Add(typeof(UISetCustomFadePanelEvent));
        typeList.Add(typeof(UIAddShopPanel));
        typeList.Add(typeof(UIAddPotionShopPanel));
        typeList.Add(typeof(UIAddChestPanel));
        typeList.Add(typeof(UIAddSignpostPanel));
        typeList.Add(typeof(UIAddQuestPanel));
        typeList.Add(typeof(UIAddPickupPanel));
        typeList.Add(typeof(UIAddEnemyTrophyPanel));
        typeList.Add(typeof(UIAddAltarPanel));
        typeList.Add(typeof(UIChangeTabEvent));
        typeList.Add(typeof(UIShowMessageEvent));
        typeList.Add(typeof(UIShowSignSpeechBubbleEvent));
        typeList.Add(typeof(UIClosePanelEvent));
        typeList.Add(typeof(UIRefreshPanelEvent));
        typeList.Add(typeof(UISetTextEvent));
        typeList.Add(typeof(UIShowMenuEvent));
        typeList.Add(typeof(UIOpenSettingsPanel));
        typeList.Add(typeof(UIUnlockTabbedPanelEvent));
        typeList.Add(typeof(UISetGridSelectorEvent));
        typeList.Add(typeof(UIClearGridSelectorEvent));
        typeList.Add(typeof(UIadvanceSpeechBubbleEvent));
        typeList.Add(typeof(UIRefreshTabPanelsEvent));
        typeList.Add(typeof(UIRefreshTabCurrentPanelEvent));
        typeList.Add(typeof(UIAddDungeonExitPanel));
        typeList.Add(typeof(UIAddDungeonBossExitPanel));
        typeList.Add(typeof(UIAddDungeonStairsPanel));
        typeList.Add(typeof(ConfirmChoiceEvent));

        manager = _manager;
        gridSelectorSprite = null;
    }

    public void ProcessSimulatedGameEvent(AttackEvent _event)
    {

    }

    /// <summary>
    /// Chooses a highlight sprite for the tile from its contents and adds it to the current grid.
    /// The old sprite is destroyed first, so nothing is shown when the tile is out of bounds,
    /// unrevealed, or SelectorOpacity is zero or less.
    /// </summary>
    private void SetGridSelector(GridPos _gridPos)
    {
        if (gridSelectorSprite != null)
        {
            gridSelectorSprite.Destroy();
        }

        if (GameManager.gridManager.CurrentGrid.InBounds(_gridPos) && GameManager.gridManager.CurrentGrid.IsRevealed(_gridPos.x, _gridPos.y)
            && InfoCarrier.GetInfoCarrier().SelectorOpacity > 0)
        {
            // The sprite is scaled by 16/15, which makes it 1/15 larger than 1. The position
            // offset of 0.033333335 below is half of that 1/15.
            float zoom = 16.0f / 15.0f;

            // The checks run in a fixed order, and the first match wins. An enemy comes first,
            // then a passable tile reachable by the path manager. Any other case gets the last
            // sprite.
            if (GameManager.gridManager.CurrentGrid.IsEnemy(_gridPos.x, _gridPos.y))
            {
                gridSelectorSprite = SpriteLoader.GetSpriteLoader().GetSpriteFromNumber(50176, zoom, zoom);
            }
            else
                if (GameManager.gridManager.CurrentGrid.IsPassable(_gridPos.x, _gridPos.y) && GameManager.interfaceManager.pathManager.TestReachability(_gridPos.x, _gridPos.y, false))
            {
                if (GameManager.gridManager.CurrentGrid.IsPlayer(_gridPos.x, _gridPos.y))
                {
                    gridSelectorSprite = SpriteLoader.GetSpriteLoader().GetSpriteFromNumber(50181, zoom, zoom);
                }
                else
                {
                    // Only the exact type is compared, so a subclass of BloodPickup counts as a
                    // non-blood pickup. A tile that holds only BloodPickups uses the same sprite
                    // as an empty reachable tile.
                    bool hasNonBloodPickup = false;
                    foreach (PickupBase pb in GameManager.gridManager.CurrentGrid.GetPickupList(_gridPos.x, _gridPos.y))
                    {
                        if (pb.GetType() != typeof(BloodPickup))
                        {
                            hasNonBloodPickup = true;
                        }
                    }
                    if (hasNonBloodPickup)
                    {
                        gridSelectorSprite = SpriteLoader.GetSpriteLoader().GetSpriteFromNumber(50177, zoom, zoom);
                    }
                    else
                    {
                        gridSelectorSprite = SpriteLoader.GetSpriteLoader().GetSpriteFromNumber(50179, zoom, zoom);
                    }
                }
            }
            else
            {
                gridSelectorSprite = SpriteLoader.GetSpriteLoader().GetSpriteFromNumber(50180, zoom, zoom);
            }
            GameManager.gridManager.CurrentGrid.AddChild(gridSelectorSprite);
            // The alpha comes from SelectorOpacity, so the player's setting sets how visible the
            // highlight is.
            gridSelectorSprite.SetColor(new Color(1, 1, 1, InfoCarrier.GetInfoCarrier().SelectorOpacity));
            gridSelectorSprite.transform.localPosition = new Vector3(_gridPos.x - 0.033333335f, _gridPos.y - 0.033333335f, -2.81f);
        }
    }

    public void ProcessGameEvent(UISetGridSelectorEvent _event)
    {
        SetGridSelector(_event.gridPos);
    }

    public void ProcessGameEvent(UIClearGridSelectorEvent _event)
    {
        if (gridSelectorSprite != null)
        {
            gridSelectorSprite.Destroy();
        }
    }

    public void ProcessGameEvent(UIUnlockTabbedPanelEvent _event)
    {
        GameManager.interfaceManager.PanelStack.Locked = false;
    }

    public void ProcessGameEvent(RefreshMouseOverGridEvent _event)
    {
        // A negative MouseGridX is treated as the mouse not being over the grid, and then no hover
        // event is replayed. Otherwise a fresh MouseOverGridEvent is appended after everything
        // already queued.
        if (manager.MouseGridX >= 0)
        {
            EventManager.AddEventAtEndOfQueue(new MouseOverGridEvent(new GridPos(manager.MouseGridX, manager.MouseGridY)));
        }
    }

    /// <summary>
    /// Handles a click on an enemy tile. It acts only when the tile is in bounds, revealed, holds
    /// an enemy and a valid path to it can be generated. It then keeps at most one
    /// LastEnemySelectionHandler registered.
    /// </summary>
    public void ProcessGameEvent(SelectEnemyAtPosEvent _event)
    {
        int x = _event.pos.x;
        int y = _event.pos.y;

        if (GameManager.gridManager.CurrentGrid.InBounds(x, y) && GameManager.gridManager.CurrentGrid.IsRevealed(x, y) && GameManager.gridManager.CurrentGrid.IsEnemy(x, y))
        {
            EnemyBase enemy = GameManager.gridManager.CurrentGrid.GetEnemy(x, y);

            GameManager.interfaceManager.pathManager.GeneratePath(x, y);
            if (GameManager.interfaceManager.pathManager.IsValid)
            {
                if (EventManager.GetHandlerByType(typeof(LastEnemySelectionHandler)) == null)
                {
                    EventManager.AddHandler(new LastEnemySelectionHandler(new GridPos(x, y)));
                }
                else
                {
                    LastEnemySelectionHandler selectedEnemyHandler = (LastEnemySelectionHandler)EventManager.GetHandlerByType(typeof(LastEnemySelectionHandler));

                    // Clicking the enemy that is already selected only unselects it. Clicking a
                    // different enemy unselects the old one and registers a new handler for the
                    // new position.
                    if (selectedEnemyHandler.Enemy == GameManager.gridManager.CurrentGrid.GetEnemy(x, y))
                    {
                        selectedEnemyHandler.UnselectEnemy();
                    }
                    else
                    {
                        selectedEnemyHandler.UnselectEnemy();
                        EventManager.AddHandler(new LastEnemySelectionHandler(new GridPos(x, y)));
                    }
                }

                //Player will attempt to move to square, fully remove enemy panels
                GameManager.interfaceManager.PanelStack.RemovePanels(typeof(EnemyInfoPanel));
            }
        }
    }

    /// <summary>
    /// Shows the info panel for a hovered enemy. If an EnemySelectedInfoPanel for that same enemy
    /// is already on the stack, it is shown again rather than duplicated. If several match, the
    /// last one found in stack order is used.
    /// </summary>
    public void ProcessGameEvent(MouseOverGridEvent _event)
    {
        if (GameManager.gridManager.CurrentGrid.IsRevealed(_event.gridPos.x, _event.gridPos.y) && GameManager.gridManager.CurrentGrid.IsEnemy(_event.gridPos.x, _event.gridPos.y))
        {
            EnemyBase enemy = GameManager.gridManager.CurrentGrid.GetEnemy(_event.gridPos.x, _event.gridPos.y);
            InfoPanelBase foundPanel = null;
            bool foundMatchingPanel = false;

            //Check for existing matching panel
            for (int i = 0; i < GameManager.interfaceManager.PanelStack.Count; i++)
            {
                InfoPanelBase tempPanel = GameManager.interfaceManager.PanelStack.GetPanel(i);

                if (tempPanel.GetType() == typeof(EnemySelectedInfoPanel))
                {
                    if (((EnemySelectedInfoPanel)tempPanel).Enemy == enemy)
                    {
                        foundMatchingPanel = true;
                        foundPanel = tempPanel;
                    }
                }
            }

            if (!foundMatchingPanel)
            {
                // Hover-created panels are added with false, while the panels added from
                // interaction events below pass true.
                manager.PanelStack.AddPanel(enemy.CreateInfoPanel(), false);
            }
            else
            {
                manager.PanelStack.ShowPanel(foundPanel, false);
            }
        }
        else
        {
            // A tile with no visible enemy hands the display back to whichever panel the stack
            // ranks highest.
            manager.PanelStack.ShowHighestPriorityPanel();
        }

        // The grid selector is updated on every hover, whether or not an enemy was found.
        SetGridSelector(_event.gridPos);
    }

    public void ProcessGameEvent(PlayerDealMeleeDamageEvent _event)
    {
        manager.ResetDoubleClickCounter();
    }

    public void ProcessGameEvent(PlayerDealSpellDamageEvent _event)
    {
        manager.ResetDoubleClickCounter();
    }

    public void ProcessGameEvent(UIRegisterPopupPanelEvent _event)
    {
        manager.RegisterPanel(_event.panel);
        // Registered is set only after the manager has accepted the panel.
        _event.panel.Registered = true;
    }

    public void ProcessGameEvent(UIUnregisterPopupPanelEvent _event)
    {
        manager.UnregisterPanel(_event.panel);
    }

    public void ProcessGameEvent(UISetCustomFadePanelEvent _event)
    {
        manager.SetCustomFade(_event.newSprite, _event.pos.x, _event.pos.y);
    }

    public void ProcessGameEvent(UIRefreshTabPanelsEvent _event)
    {
        //Just recreates sprites to refresh them when an action is performed
        manager.PanelStack.RefreshPanels();
    }

    public void ProcessGameEvent(UIRefreshPanelEvent _event)
    {
        //Check if only one refresh panel exists, if 2 events of same panel exists, don't do anything
        //Previously this was done with a refresh panel stack, but requiring specific types of events for other events had 
        //serious complications, sufficient to warrant the more simple solution.
        int count = 0;
        // Refreshes only when exactly one queued UIRefreshPanelEvent targets this panel. For
        // example, if three refresh events for the same panel are queued, count is 3 and this
        // event does nothing.
        var events = EventManager.GetUnProcessessedEventsByType(typeof(UIRefreshPanelEvent));

        foreach (UIRefreshPanelEvent e in events)
        {
            if (e.panel == _event.panel)
            {
                count++;
            }
        }

        if (count == 1)
        {
            _event.panel.RefreshPanel();
        }
    }

    public void ProcessGameEvent(PickupRefreshEvent _event)
    {
        //Remove pickup events AFTER the pickup has refreshed so that it doesn't remove any new events from a shop
        //PickupPanel and TabbedPanel have no knowledge of what each other is doing, so TabbedPanel removes it!
        manager.PanelStack.RemovePanels(RemoveOnEnum.MoveEvent);
        // The tab refresh is queued instead of run now, so it happens after the MoveEvent-flagged
        // panels have been removed.
        EventManager.AddEvent(new UIRefreshTabCurrentPanelEvent());
    }

    public void ProcessGameEvent(MoveEvent _event)
    {
        // Panels are removed only when the position really changed. A MoveEvent from (3,4) to
        // (3,4) keeps them, but the current tab is still refreshed.
        if (_event.sourceXGridPos != _event.xGridPos || _event.sourceYGridPos != _event.yGridPos)
        {
            manager.PanelStack.RemovePanels(RemoveOnEnum.MoveEvent);
        }
        EventManager.AddEvent(new UIRefreshTabCurrentPanelEvent());
    }

    public void ProcessGameEvent(UIRefreshTabCurrentPanelEvent _event)
    {
        manager.PanelStack.RefreshCurrentPanel();
    }

    public void ProcessGameEvent(UIAddShopPanel _event)
    {
        GameManager.interfaceManager.PanelStack.AddPanel(_event.shop.CreateInfoPanel(), true);
    }

    public void ProcessGameEvent(UIAddPotionShopPanel _event)
    {
        GameManager.interfaceManager.PanelStack.AddPanel(_event.shop.CreateInfoPanel(), true);
    }

    public void ProcessGameEvent(UIAddChestPanel _event)
    {
        GameManager.interfaceManager.PanelStack.AddPanel(_event.chest.CreateInfoPanel(), true);
    }

    public void ProcessGameEvent(UIAddSignpostPanel _event)
    {
        // The cast needs the sign's CreateInfoPanel to return a SignpostPanel, otherwise it throws
        // InvalidCastException.
        SignpostPanel signpostPanel = (SignpostPanel)_event.sign.CreateInfoPanel();

        // The speech bubble opens automatically only on the first visit. Clearing firstTime means
        // later visits show just the panel. The bubble is placed at the centre of the sign's tile
        // (gridX + 0.5, gridY + 0.5), shifted by the grid's world position.
        if (_event.sign.firstTime)
        {
            SpeechBubblePanel newPanel = SpeechBubblePanel.CreateNew(_event.sign.message, SpriteLoader.GetSpriteLoader().CloneSprite(_event.sign.Graphic, 1.0f, 1.0f), ImageAlign.left, new Vector2(_event.sign.gridX + 0.5f + GameManager.gridManager.CurrentGrid.transform.position.x, 
                _event.sign.gridY + 0.5f + GameManager.gridManager.CurrentGrid.transform.position.y), SpeechBubbleAlign.none, SpeechBubbleType.speech);

            signpostPanel.attachedPanel = newPanel;
            _event.sign.firstTime = false;
        }

        GameManager.interfaceManager.PanelStack.AddPanel(signpostPanel, true);
    }

    public void ProcessGameEvent(UIShowSignSpeechBubbleEvent _event)
    {
        // A bubble is created only if the panel has none attached, so repeating this event does
        // not stack bubbles.
        if (_event.panel.attachedPanel == null)
        {
            SpeechBubblePanel newPanel = SpeechBubblePanel.CreateNew(_event.panel.sign.message, SpriteLoader.GetSpriteLoader().CloneSprite(_event.panel.sign.Graphic, 1.0f, 1.0f), ImageAlign.left, new Vector2(_event.panel.sign.gridX + 0.5f + GameManager.gridManager.CurrentGrid.transform.position.x,
                _event.panel.sign.gridY + 0.5f + GameManager.gridManager.CurrentGrid.transform.position.y), SpeechBubbleAlign.none, SpeechBubbleType.speech);

            _event.panel.attachedPanel = newPanel;
        }
    }

    public void ProcessGameEvent(UIAddQuestPanel _event)
    {
        // On the first visit, an event of the quest's own questEventType is built by reflection
        // and queued. GetConstructors returns public constructors in no guaranteed order, and the
        // first one is invoked with the quest as its only argument. So the event type needs
        // exactly one public constructor with a single parameter that accepts the quest, or Invoke
        // throws.
        if (_event.quest.firstTime)
        {
            ConstructorInfo[] infos = _event.quest.questEventType.GetConstructors();
            GameEvent evt = (GameEvent)infos[0].Invoke(new object[] { _event.quest });
            EventManager.AddEvent(evt);
            _event.quest.firstTime = false;
        }

        GameManager.interfaceManager.PanelStack.AddPanel(_event.quest.CreateInfoPanel(), true);
    }

    public void ProcessGameEvent(UIAddPickupPanel _event)
    {
        GameManager.interfaceManager.PanelStack.AddPanel(_event.item.CreateInfoPanel(), true);
    }

    public void ProcessGameEvent(UIAddEnemyTrophyPanel _event)
    {
        GameManager.interfaceManager.PanelStack.AddPanel(_event.item.CreateInfoPanel(), true);
    }

    public void ProcessGameEvent(UIAddAltarPanel _event)
    {
        GameManager.interfaceManager.PanelStack.AddPanel(_event.altar.CreateInfoPanel(), true);
    }

    public void ProcessGameEvent(UIAddDungeonExitPanel _event)
    {
        GameManager.interfaceManager.PanelStack.AddPanel(_event.exit.CreateInfoPanel(), true);
    }

    public void ProcessGameEvent(UIAddDungeonBossExitPanel _event)
    {
        GameManager.interfaceManager.PanelStack.AddPanel(_event.exit.CreateInfoPanel(), true);
    }

    public void ProcessGameEvent(UIAddDungeonStairsPanel _event)
    {
        GameManager.interfaceManager.PanelStack.AddPanel(_event.stairs.CreateInfoPanel(), true);
    }

    public void ProcessGameEvent(InventoryAddItemEvent _event)
    {
        // Tab index 0 with wasSelected set to true is what brings the inventory into view after a
        // pickup.
        EventManager.AddEvent(new UIChangeTabEvent(GameManager.interfaceManager.PanelStack, 0, true)); //Show inventory after picking up inventory items
    }

    public void ProcessGameEvent(UIChangeTabEvent _event)
    {
        // A non-negative tabIndex takes priority over selectedTab. With a negative index and a
        // null tab, nothing is shown.
        if (_event.tabIndex >= 0)
        {
            _event.stack.ShowPanel(_event.tabIndex, _event.wasSelected);
        }
        else if (_event.selectedTab != null)
        {
            _event.stack.ShowPanel(_event.selectedTab, _event.wasSelected);
        }
    }

    public void ProcessGameEvent(UIClosePanelEvent _event)
    {
        if (_event.panel != null)
        {
            // The event's reference is cleared after destroying, so handling the same event object
            // again skips the null check's body instead of destroying twice.
            _event.panel.Destroy();
            _event.panel = null;
        }
    }

    public void ProcessGameEvent(UISetTextEvent _event)
    {
        _event.mesh.Text = _event.message;
    }

    public void ProcessGameEvent(UIShowMessageEvent _event)
    {
        GameManager.interfaceManager.AddMessageToQueue(_event.message);
    }

    public void ProcessGameEvent(ConfirmChoiceEvent _event)
    {
        ConfirmationPanel.CreateNew(_event.message, _event.eventType, _event.eventArgs);
    }

    public void ProcessGameEvent(UIShowMenuEvent _event)
    {
        // The new codex is kept in the codex field, and its page is set by a queued
        // CodexSetPageEvent starting at page 0 of the requested category.
        codex = CodexMainPanel.CreateNew();
        EventManager.AddEvent(new CodexSetPageEvent(codex, _event.category, 0));
    }

    public void ProcessGameEvent(UIOpenSettingsPanel _event)
    {
        //Open settings panel
        SettingsPanel.CreateNew();
    }

    public void ProcessGameEvent(UIadvanceSpeechBubbleEvent _event)
    {
        // The index is advanced before the refresh, so the redrawn bubble shows the next message.
        _event.panel.messageIndex++;
        _event.panel.RefreshPanel();
    }
}
