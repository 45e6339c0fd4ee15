using UnityEngine;

/// <summary>
/// Keeps drag, hover and tooltip state across inventory, shop and compare events.
/// </summary>
public class InventoryHandler : GameEventHandler
{
    //we need to have a mouse over item to interact with in certain case
    public InventorySlot draggedSlot = null;
    public InventorySlot mouseOverSlot = null;
    public InventoryItem draggedItem = null;
    public InventoryItem mouseOverItem = null;
    protected DDGameObject itemInfoPanel = null;
    protected PlayerInventoryPanel invComparePanel = null;
    protected TimerObject tooltipOnTimer = null;
    protected TimerObject tooltipOffTimer = null;
    protected float tooltipThreshhold = 0.75f;
    protected float tooltipTimer = 0;
    protected bool mouseIn = false;
    protected bool isDragged = false;


    /// <summary>
    /// The handler only receives the event types listed here.
    /// </summary>
    public InventoryHandler():base(1)
    {
        typeList.Add(typeof(InventoryAddItemEvent));
        typeList.Add(typeof(InventoryRemoveItemEvent));
        typeList.Add(typeof(InventoryReAddItemEvent));
        typeList.Add(typeof(InventoryUseItemEvent));
        typeList.Add(typeof(InventoryMouseOverItemEvent));
        typeList.Add(typeof(InventoryMouseExitItemEvent));
        typeList.Add(typeof(ShopMouseOverItemEvent));
        typeList.Add(typeof(ShopMouseExitItemEvent));
        typeList.Add(typeof(InventoryBeginClickItemEvent));
        typeList.Add(typeof(InventoryDragItemEvent));
        typeList.Add(typeof(InventoryDragReleaseEvent));
        typeList.Add(typeof(InventoryDragReleaseAbortedEvent));
        typeList.Add(typeof(InventoryRefreshDragItemEvent));
        typeList.Add(typeof(GridClickEvent));
        typeList.Add(typeof(ConvertButtonEnterEvent));
        typeList.Add(typeof(InventoryTrySetHotkeyEvent));
        typeList.Add(typeof(InventoryShowItemInfoEvent));
        typeList.Add(typeof(InventoryTooltipResetEvent));
        typeList.Add(typeof(InventoryCompareEvent));
        typeList.Add(typeof(InventoryCompareEndEvent));
        typeList.Add(typeof(UIChangeTabEvent));
        typeList.Add(typeof(MouseOverGridEvent));

        draggedSlot = null;
        draggedItem = null;
        mouseOverItem = null;
        mouseOverSlot = null;

        tooltipThreshhold = 0.75f;
    }

    public virtual void ProcessGameEvent(InventoryAddItemEvent _event)
    {
        //trying to add a head to the inventory
        if (_event.item.GetType().IsSubclassOf(typeof(MonsterHeadItem)) == true)
        {
            _event.player.Inventory.AddSlot(new InventorySlot(_event.player.Inventory, InventoryItemType.limited | InventoryItemType.gameInfo));
            EventManager.AddEvent(new DungeonExitEvent());
        }

        // The outcome is written back onto the event so the sender can read it.
        _event.success = _event.player.Inventory.AddItem(_event.item);

        EventManager.AddEvent(new UIRefreshTabPanelsEvent());

        // Any drag or hover is dropped, since the panels are rebuilt and old buttons may be gone.
        draggedItem = null;
        draggedSlot = null;
        mouseOverItem = null;
        mouseOverSlot = null;
        isDragged = false;
        mouseIn = false;
    }

    public virtual void ProcessGameEvent(InventoryReAddItemEvent _event)
    {
        // The drag is cleared only when it is this item being juggled; any other drag carries on.
        bool success = _event.player.Inventory.JuggleItem(_event.item);

        //if we're juggling an item that's being dragged, reset it
        if (draggedItem == _event.item)
        {
            draggedItem = null;
            draggedSlot = null;
            isDragged = false;
        }

        EventManager.AddEvent(new UIRefreshTabPanelsEvent());
    }

    public virtual void ProcessGameEvent(InventoryRemoveItemEvent _event)
    {
        // The item leaves while under the mouse, so a later use must not re-raise a mouse over.
        mouseIn = false;

        //if we're removing an item that's being dragged, reset it
        if (draggedItem == _event.item)
        {
            draggedItem = null;
        }

        // The drag is cleared before removal so nothing is left pointing at an item that is no
        // longer held.
        bool success = _event.player.Inventory.RemoveItem(_event.item);

        // Queued at the end so the exit runs after the refresh and other queued events, tearing
        // down this item's tooltip.
        EventManager.AddEventAtEndOfQueue(new InventoryMouseExitItemEvent(null, _event.item));
        EventManager.AddEvent(new UIRefreshTabPanelsEvent());
    }

    public virtual void ProcessGameEvent(InventoryUseItemEvent _event)
    {
        // No use while an item is being carried.
        if (draggedItem == null)
        {
            //because of how the inventory handles a "mouse up" right after a drag,
            //(meaning it's released outside of an Item button, make sure this isn't that
            if (isDragged == false)
            {
                // A mouse up right after a drag only clears isDragged and uses nothing.
                _event.item.UseItem();

                EventManager.AddEvent(new UIRefreshTabPanelsEvent());
                EventManager.AddEvent(new InventoryMouseExitItemEvent(_event.slot, _event.item));
                EventManager.AddEvent(new InventoryTooltipResetEvent());

                // Re-hovers the slot after the refresh if the cursor never left, so the tooltip
                // comes back.
                if (mouseIn == true)
                {
                    EventManager.AddEventAtEndOfQueue(new InventoryMouseOverItemEvent(_event.slot, _event.item));
                }
            }
            else
            {
                isDragged = false;
            }
        }
    }

    public virtual void ProcessGameEvent(InventoryMouseOverItemEvent _event)
    {
        mouseIn = true;

        // Hover targets are frozen during a drag, so a release still refers to the item that was
        // picked up.
        if(draggedItem == null)
        {
            //only do mouse over if it's in the player inventory
            if (_event.item.Owner == GameManager.player)
            {
                _event.item.MouseOverItem();
            }

            mouseOverItem = _event.item;
            mouseOverSlot = _event.slot;
        }

        if (_event.showInfo == true)
        {
            // The delay is the threshold minus tooltipTimer. After an exit with no pending timer,
            // tooltipTimer equals the threshold, so the delay is 0 and moving between items shows
            // the next tooltip at once. Otherwise it is 0.75s.
            if (tooltipOnTimer == null)
            {
                tooltipOnTimer = TimerObject.CreateNew(tooltipThreshhold - tooltipTimer, new InventoryShowItemInfoEvent(_event.item, _event.slot));
            }

            //this is because this event is called before the "mouse exit" event
            //sometimes it's needed to make it so the tooltip doesn't flicker off
            if (tooltipOffTimer != null)
            {
                tooltipOffTimer.Destroy();
            }
        }
        else
        {
            //do this too!
            if(tooltipOnTimer != null)
            {
                tooltipOnTimer.Destroy();
            }

            if (tooltipOffTimer != null)
            {
                tooltipOffTimer.Destroy();
            }

            if (itemInfoPanel != null)
            {
                itemInfoPanel.Destroy();
                itemInfoPanel = null;
            }
        }
    }

    /// <summary>
    /// A pending show timer means no tooltip was up yet, so the delay resets to full. Otherwise the
    /// delay drops to zero for the next hover until the off timer runs.
    /// </summary>
    public virtual void ProcessGameEvent(InventoryMouseExitItemEvent _event)
    {
        mouseIn = false;

        mouseOverItem = null;
        mouseOverSlot = null;

        //destroy timer if it's still around
        if (tooltipOnTimer != null)
        {
            tooltipOnTimer.Destroy();
            tooltipTimer = 0.0f;
        }
        else
        {
            tooltipTimer = tooltipThreshhold;
        }

        //make sure to destroy the item tooltip!
        if (itemInfoPanel != null)
        {
            itemInfoPanel.Destroy();
        }

        // Once the threshold passes with no new hover, the reset event puts the full delay back.
        tooltipOffTimer = TimerObject.CreateNew(tooltipThreshhold, new InventoryTooltipResetEvent());
    }

    public virtual void ProcessGameEvent(ShopMouseOverItemEvent _event)
    {
        //only do if null so we don't mouse over the wrong item when we click
        if(draggedItem == null)
        {
            mouseOverItem = _event.item;
            mouseOverSlot = null;
        }

        // Unlike the inventory version, a pending timer is destroyed and its reference is
        // replaced.
        if (tooltipOnTimer != null)
        {
            tooltipOnTimer.Destroy();
        }
        tooltipOnTimer = TimerObject.CreateNew(tooltipThreshhold - tooltipTimer, new InventoryShowItemInfoEvent(_event.item, null));

        //this is because this event is called before the "mouse exit" event
        //sometimes it's needed to make it so the tooltip doesn't flicker off
        if (tooltipOffTimer != null)
        {
            tooltipOffTimer.Destroy();
        }
    }

    public virtual void ProcessGameEvent(ShopMouseExitItemEvent _event)
    {
        //reset the gridpos when this happens!
        EventManager.AddEvent(new MouseOverGridEvent(new GridPos()));

        mouseOverItem = null;
        mouseOverSlot = null;

        //destroy timer if it's still around
        if (tooltipOnTimer != null)
        {
            tooltipOnTimer.Destroy();
            tooltipTimer = 0.0f;
        }
        else
        {
            tooltipTimer = tooltipThreshhold;
        }

        //make sure to destroy the item tooltip!
        if (itemInfoPanel != null)
        {
            itemInfoPanel.Destroy();
        }

        tooltipOffTimer = TimerObject.CreateNew(tooltipThreshhold, new InventoryTooltipResetEvent());
    }

    public virtual void ProcessGameEvent(InventoryShowItemInfoEvent _event)
    {
        if (itemInfoPanel != null)
        {
            itemInfoPanel.Destroy();
            itemInfoPanel = null;
        }

        // A null item only logs a warning and saves it as a stat; no panel is built.
        if (_event.item == null)
        {
            string logMessage = "InventoryShowItemEvent with null item!";
            Debug.Log(logMessage);
            EventManager.AddEvent(new SaveStatEvent("Warning", logMessage));
        }
        else
        {
            // The slot check drops the show if the item has left the slot while the timer was
            // running.
            if (_event.slot == null || _event.slot.ContainsItem(_event.item))
            {
                // The tooltip only shows while the mouse is at or past the right edge of the grid,
                // over the UI column.
                if (GameManager.interfaceManager.MouseGridX >= GameManager.gridManager.CurrentGrid.xBlocks)
                {

                    ItemInfoPanel infoPanel = ItemInfoPanel.CreateNew(_event.item, ItemInfoDisplayType.full, 5.5f, 6.2f, 6.2f);

                    itemInfoPanel = SpriteLoader.GetSpriteLoader().GetSpriteFromNumber(29707, 6.9333333333333333333333333333333f, 9.6f);
                    itemInfoPanel.AddChild(infoPanel);
                    infoPanel.transform.localPosition = new Vector3(0.76666666666666666666666666666667f, 3.0333333333333333333333333333333f, -0.1f);
                    infoPanel.RefreshPanel();

                    // Anchored to the top right of a 20 by 10 area, then pushed left by the
                    // compare panel width when that panel is open so the two sit side by side.
                    Vector3 pos = new Vector3(20 - itemInfoPanel.Width, 10 - itemInfoPanel.Height, -3);

                    if (invComparePanel != null)
                    {
                        pos += new Vector3(-invComparePanel.Width, 0, 0);
                    }

                    itemInfoPanel.transform.position = pos;


                    //set slot hotkeys if the item is usable, there is a total slot count of 1, and it's not the head
                    if (_event.slot != null)
                    {
                        //it's not usable if the item is head, so the skull slot won't have a hotkey
                        string hotKeyString = string.Empty;

                        //get what keys this item activates the slot with (generally code input)
                        string slotKeyString = GameManager.player.Inventory.GetHotKeyString(_event.item.GetType());

                        //determine which other slots this slot activates the ability with and output that, too
                        if (_event.item.Usable == true && _event.slot.MaxItems == 1)
                        {
                            hotKeyString = string.Empty + (_event.slot.slotNumber + 1);
                        }

                        //add comma and/or space in, if we have multiple features
                        if (hotKeyString != string.Empty && slotKeyString != string.Empty)
                        {
                            hotKeyString += ", ";
                        }

                        //slot hotkey always goes last
                        hotKeyString += slotKeyString;

                        if (hotKeyString != string.Empty)
                        {
                            infoPanel.AddHotkeyInfo(hotKeyString);
                        }
                    }
                }
            }
        }
    }

    public virtual void ProcessGameEvent(InventoryTooltipResetEvent _event)
    {
        //reset the tooltip timer so that players can't see the tooltip full on
        tooltipTimer = 0.0f;
    }

    public virtual void ProcessGameEvent(InventoryCompareEvent _event)
    {
        // Acts as a toggle: a second compare event closes the open panel.
        if (invComparePanel == null)
        {
            invComparePanel = PlayerInventoryPanel.CreateNew(GameManager.player, false);
            invComparePanel.transform.position = new Vector3(20 - (invComparePanel.Width), 0.4666666666f, -2.45f);
            invComparePanel.RefreshPanel();

            // The two blank buttons cover the area outside the panel, so moving the mouse there
            // ends the compare.
            ButtonBase comparePanelTooltipBtn1 = ButtonBase.CreateNew(20, 10, SpriteLoader.GetSpriteLoader().CreateSprite("textures/Blank", 20, 20, 20, 10));
            comparePanelTooltipBtn1.ButtonEnabled = true;
            invComparePanel.AddChild(comparePanelTooltipBtn1);
            comparePanelTooltipBtn1.transform.position = new Vector3(0, 10, -3f);
            comparePanelTooltipBtn1.AddEvent(MouseEventType.mouseOver, typeof(InventoryCompareEndEvent));

            ButtonBase comparePanelTooltipBtn2 = ButtonBase.CreateNew(20-invComparePanel.Width, 10, SpriteLoader.GetSpriteLoader().CreateSprite("textures/Blank", 20, 20, 20 - invComparePanel.Width, 10));
            invComparePanel.AddChild(comparePanelTooltipBtn2);
            comparePanelTooltipBtn2.transform.position = new Vector3(0, 0, -3f);
            comparePanelTooltipBtn2.AddEvent(MouseEventType.mouseOver, typeof(InventoryCompareEndEvent));

            // ManualBlocking is set while the panel is open and cleared in
            // InventoryCompareEndEvent.
            GameManager.interfaceManager.ManualBlocking = true;
        }
        else
        {
            EventManager.AddEvent(new InventoryCompareEndEvent());
        }
    }

    public virtual void ProcessGameEvent(InventoryCompareEndEvent _event)
    {
        // The references are not set to null here, so these checks see the destroyed objects
        // later.
        if (invComparePanel != null)
        {
            invComparePanel.Destroy();
        }

        if (itemInfoPanel != null)
        {
            itemInfoPanel.Destroy();
        }

        GameManager.interfaceManager.ManualBlocking = false;
    }
    public virtual void ProcessGameEvent(UIChangeTabEvent _event)
    {
        EventManager.AddEvent(new InventoryCompareEndEvent());

        if (itemInfoPanel != null)
        {
            itemInfoPanel.Destroy();
        }
    }
    /// <summary>
    /// A new click shows the dragged image but resets the drag state; dragging only starts with
    /// InventoryDragItemEvent.
    /// </summary>
    public virtual void ProcessGameEvent(InventoryBeginClickItemEvent _event)
    {
        //"drag" the item for the graphic that is rendered while dragging
        if (_event.itemButton != null && _event.slot != null && _event.item != null)
        { 
            _event.itemButton.SetDraggedImage(_event.slot, _event.item);
        }

        draggedItem = null;
        draggedSlot = null;
        isDragged = false;
    }

    public virtual void ProcessGameEvent(InventoryRefreshDragItemEvent _event)
    {
        if (draggedItem != null && draggedSlot != null)
        {
            _event.button.SetDraggedImage(draggedSlot, draggedItem);
            Vector3 mouseWorld = Camera.mainCamera.ScreenToWorldPoint(Input.mousePosition);
            // z = -15 draws the dragged image in front of the panels.
            mouseWorld.z = -15f;
            _event.button.SetDragPosition(mouseWorld);
        }
    }

    public virtual void ProcessGameEvent(InventoryDragItemEvent _event)
    {
        //drag the item to the mouse location we're dragging on
        isDragged = true;
        draggedItem = _event.item;
        draggedSlot = _event.slot;
        mouseOverItem = null;
        mouseOverSlot = null;

        Vector3 mouseWorld = Camera.mainCamera.ScreenToWorldPoint(Input.mousePosition);
        mouseWorld.z = -15f;
        _event.itemButton.SetDragPosition(mouseWorld);
    }

    public virtual void ProcessGameEvent(GridClickEvent _event)
    {
        //drop the item in this case...
        draggedItem = null;
        draggedSlot = null;

        mouseOverItem = null;
        mouseOverSlot = null;
    }
    public virtual void ProcessGameEvent(InventoryDragReleaseAbortedEvent _event)
    {
        //you're not meant to be seeing this...
        isDragged = false;

        draggedItem = null;
        draggedSlot = null;
        mouseOverItem = null;
        mouseOverSlot = null;
    }
    public virtual void ProcessGameEvent(InventoryDragReleaseEvent _event)
    {
        // Cleared first, so a failed drop still ends the drag.
        isDragged = false;

        Debug.Log("Drag release...");
        if(draggedItem != null)
        {
            //test if we can drop the item in this slot
            if(_event.slot.CanHoldItem(draggedItem) == true)
            {
                //remove from old slay
                draggedSlot.RemoveItem(draggedItem);

                //add to new slot
                _event.slot.AddItem(draggedItem);

                //reset item

                draggedItem = null;
                draggedSlot = null;

                EventManager.AddEvent(new UIRefreshTabPanelsEvent());
            }
            else
            {
                if(_event.slot.CanSwapItems(draggedSlot) == true)
                {
                    //do swap
                    _event.slot.SwapItems(draggedSlot);

                    //reset item
                    draggedItem = null;
                    draggedSlot = null;

                    EventManager.AddEvent(new UIRefreshTabPanelsEvent());
                }
            }

            // Covers the case where neither a move nor a swap fits: the item stays where it was
            // and the drag ends.
            draggedItem = null;
            draggedSlot = null;
        }
    }

    public virtual void ProcessGameEvent(ConvertButtonEnterEvent _event)
    {
        // Entering with no left button held means no drag is in progress, so a stale draggedItem
        // is cleared and nothing is converted.
        if(Input.GetMouseButton(0) == false)
        {
            draggedItem = null;
        }

        if(draggedItem != null)
        {
            // A negative ConversionValue marks an item that cannot be converted.
            if (draggedItem.ConversionValue >= 0)
            {
                EventManager.AddSimulatedEvent(new PlayerConvertItemEvent(GameManager.player, draggedItem));
            }
        }
    }

    public virtual void ProcessGameEvent(InventoryTrySetHotkeyEvent _event)
    {
        // The hover is required because a hotkey binds the item under the mouse, and only usable
        // items can get one.
        if (mouseOverItem != null && mouseOverSlot != null && mouseOverItem.Usable == true)
        {
            bool success = _event.inventory.SetShortCut(_event.keyCode, mouseOverItem.GetType());

            if (success == true)
            {
                // The tooltip is shown again so the new key appears in its hotkey line.
                EventManager.AddEvent(new InventoryShowItemInfoEvent(mouseOverItem, mouseOverSlot));
            }
        }
    }


    public virtual void ProcessGameEvent(MouseOverGridEvent _event)
    {
        // Hovering any in-bounds grid cell closes the tooltip; a blank GridPos is expected to fail
        // InBounds.
        if(GameManager.gridManager.CurrentGrid.InBounds(_event.gridPos))
        {
            if (itemInfoPanel != null)
            {
                itemInfoPanel.Destroy();
            }
        }
    }
}
