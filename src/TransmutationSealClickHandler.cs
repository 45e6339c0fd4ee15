/*
 * Stands in for the normal click handler while a transmutation seal is armed, and turns either a
 * wall or an inventory item into gold. Clicking a revealed wall tile with a valid path queues a
 * move and a TransmuteWallEvent, which removes the wall and spawns gold. Trying to use an
 * inventory item with a non-negative ConversionValue queues a TransmuteItemEvent, which pays out
 * gold and adds a ConversionBonusEffect. Both transmutations remove the seal and then call
 * RemoveHandler, which restores the stored previous handler, as do right click, dragging and
 * re-using a transmutation seal.
 */
using UnityEngine;

public class TransmutationSealClickHandler : ClickHandler {
    /// <summary>
    /// The seal being spent; it is copied into every TransmuteItemEvent and TransmuteWallEvent this
    /// handler queues.
    /// </summary>
    private InventoryItem transmutationSeal;

    //These variables are used in ProcessGameEvent(TransmuteItemEvent _event)
    private InventoryItem mouseOverItem;
    private InventorySlot mouseOverSlot;

    public TransmutationSealClickHandler(GameEventHandler _oldClickHandler, InventoryItem _transmutationSeal) {
        oldClickHandler = _oldClickHandler;
        transmutationSeal = _transmutationSeal;
        mouseOverItem = null;
        mouseOverSlot = null;

        // These are the events that arm the two transmutation paths, along with the ones that
        // cancel the mode.
        typeList.Add(typeof(InventoryTryUseItemEvent));
        typeList.Add(typeof(TransmuteItemEvent));
        typeList.Add(typeof(TransmuteWallEvent));
        typeList.Add(typeof(GridRightClickEvent));
        typeList.Add(typeof(InventoryDragItemEvent));

        // The smoke layer matches the translocation seal; only the sparkle layer's blue-toned
        // colours differ.
        AnimBase animBase = AnimBase.CreateNew();
        AnimParticles animParticles = AnimParticles.CreateNew("textures/particles/smokeparticle01", /* startSizeMin */ 0.2f, /* startSizeMax */ 0.35f, /* endSize */ 0.2f, /* weightMin */ 0.65f, /* weightMax */ 0.1f, /* changeMax */ 0.3f, /* particlesPerSecondMin */ 50, /* particlesPerSecondMax */ 70, new Color[] { new Color(1f, 1f, 1f, 0f),
                                                                  new Color(0.73f, 0.47f, 0.12f, 0.80f),
                                                                  new Color(0.60f, 0.35f, 0.09f, 0.60f),
                                                                  new Color(0.50f, 0.30f, 0.40f, 0.40f),
                                                                  new Color(0f, 0f, 0f, 0f)}, false, /* positionOffsetMin */ new Vector3(0f, -1.3f, 0f), /* positionOffsetMax */ new Vector3(1.0f, 1.2f, 0f), new Vector3(0.0f, -1.0f, 0.0f), new Vector3(0.1f, 0.3f, 0.0f), true, ParticleShaderEnum.alpha_blended, true, 20f, false);
        animParticles.SimulateInWorldSpace = true;
        animBase.AddChildAnim(animParticles);
        animParticles = AnimParticles.CreateNew("textures/particles/sparkleparticle", /* startSizeMin */ 0.1f, /* startSizeMax */ 0.6f, /* endSize */ -0.2f, /* weightMin */ 0.65f, /* weightMax */ 0.1f, /* changeMax */ 0.3f, /* particlesPerSecondMin */ 20, /* particlesPerSecondMax */ 25, new Color[] { new Color(0f, 0.68f, 1f, 1f),
                                                               new Color(0f, 0.847f, 1f, 1f),
                                                               new Color(0f, 0.6f, 0.71f, 1f),
                                                               new Color(0f, 0.24f, 0.505f, 0.70f),
                                                               new Color(0f, 0.137f, 0.29f, 0.00f)}, false, /* positionOffsetMin */ new Vector3(0f, -0.2f, 0f), /* positionOffsetMax */ new Vector3(1.5f, 1.7f, 0f), new Vector3(0.0f, -1.0f, 0.0f), new Vector3(0.1f, 0.3f, 0.0f), true, ParticleShaderEnum.alpha_blended, true, 20f, false);
        animParticles.SimulateInWorldSpace = true;
        animBase.AddChildAnim(animParticles);
        EventManager.AddEvent(new AnimSpellLoadEvent(animBase));
        EventManager.AddEvent(new AudioSealLoadEvent());
    }

    /// <summary>
    /// Hovering over or leaving an inventory item does nothing in this handler.
    /// </summary>
    public virtual void ProcessGameEvent(InventoryMouseOverItemEvent _event) { }
    public virtual void ProcessGameEvent(InventoryMouseExitItemEvent _event) { }

    public virtual void ProcessGameEvent(InventoryDragItemEvent _event) {
        RemoveHandler();
    }


    public override void ProcessGameEvent(MouseOverGridEvent _event) {
        GameManager.interfaceManager.pathManager.GeneratePath(_event.gridPos.x, _event.gridPos.y, true);
        int x = _event.gridPos.x;
        int y = _event.gridPos.y;
        GameManager.interfaceManager.pathManager.GeneratePath(x, y, true);
        InterfaceManager iface = GameManager.interfaceManager;
        // Hover panels are cleared, but no preview is shown for walls.
        iface.PanelStack.RemovePanels(RemoveOnEnum.MouseGridEvent);
    }

    public override void ProcessGameEvent(GridClickEvent _event) {
        int x = _event.mousePos.x;
        int y = _event.mousePos.y;
        // Every condition must hold, including a valid path from the last hover. The move to
        // pathManager's CurrentDestination is queued before the wall event, so the player travels
        // first.
        if (GameManager.gridManager.CurrentGrid.IsWall(x, y) && GameManager.gridManager.CurrentGrid.InBounds(x, y) && GameManager.gridManager.CurrentGrid.IsRevealed(x, y) && GameManager.interfaceManager.pathManager.IsValid) {
            EventManager.AddEvent(new MoveEvent(GameManager.interfaceManager.pathManager.CurrentDestination.x, GameManager.interfaceManager.pathManager.CurrentDestination.y));
            EventManager.AddEvent(new TransmuteWallEvent(transmutationSeal, GameManager.gridManager.CurrentGrid, x, y));
            EventManager.AddEvent(new MoveEvent(GameManager.interfaceManager.pathManager.CurrentDestination.x, GameManager.interfaceManager.pathManager.CurrentDestination.y));
        }
    }

    /// <summary>
    /// The seal removal is queued first, and the tooltip is cleared with the stored hover slot and
    /// item.
    /// </summary>
    public virtual void ProcessGameEvent(TransmuteItemEvent _event) {
        EventManager.AddEvent(new InventoryRemoveItemEvent(GameManager.player, _event.transmutationSeal));

        //Clear the tooltip for the newly removed item
        EventManager.AddEvent(new InventoryMouseExitItemEvent(mouseOverSlot, mouseOverItem));

        // Multi-charge items lose one charge and pay ValuePerCharge. For example, 3 charges, Value
        // 30 and ValuePerCharge 10 becomes 2 charges, Value 20 and 10 gold.
        if (_event.transmuteItem.Charges > 1) {
            _event.transmuteItem.Charges -= 1;
            _event.transmuteItem.Value -= _event.transmuteItem.ValuePerCharge;
            EventManager.AddEvent(new EarnGoldEvent(GameManager.player, _event.transmuteItem.ValuePerCharge));

            GameManager.player.Effects.AddEffectInstance(typeof(ConversionBonusEffect), new ConversionBonusEffect(GameManager.player.Effects, _event.transmuteItem.ConversionValue));
        }
        else {
            // With one charge or fewer, the whole remaining Value is paid and the item itself is
            // removed.
            EventManager.AddEvent(new EarnGoldEvent(GameManager.player, _event.transmuteItem.Value));
            EventManager.AddEvent(new InventoryRemoveItemEvent(GameManager.player, _event.transmuteItem));
            GameManager.player.Effects.AddEffectInstance(typeof(ConversionBonusEffect), new ConversionBonusEffect(GameManager.player.Effects, _event.transmuteItem.ConversionValue));
        }

        EventManager.AddEvent(new AudioSealCastEvent());
        RemoveHandler();
    }

    /// <summary>
    /// Takes the seal, removes the wall and spawns gold at the same position with the argument 10.
    /// </summary>
    public virtual void ProcessGameEvent(TransmuteWallEvent _event) {
        EventManager.AddEvent(new InventoryRemoveItemEvent(GameManager.player, _event.transmutationSeal));
        EventManager.AddEvent(new WallRemoveEvent(_event.grid, new GridPos(_event.gridX, _event.gridY)));
        EventManager.AddEvent(new GoldSpawnEvent(_event.grid, new GridPos(_event.gridX, _event.gridY), 10));
        // Queued at the end so that hover state and path are recomputed for the tile after the
        // wall removal and the other events queued here.
        EventManager.AddEventAtEndOfQueue(new MouseOverGridEvent(new GridPos(_event.gridX, _event.gridY)));
        EventManager.AddEvent(new AudioSealCastEvent());
        RemoveHandler();
    }

    public virtual void ProcessGameEvent(GridRightClickEvent _event) {
        RemoveHandler();
    }

    /// <summary>
    /// No item can be used normally while armed.
    /// </summary>
    public virtual void ProcessGameEvent(InventoryTryUseItemEvent _event) {
        _event.canUse = false;

        // Using this seal or any TransmutationSealItem cancels the mode; the return stops a seal
        // from being transmuted itself.
        if ( _event.item == transmutationSeal || _event.item.GetType() == typeof(TransmutationSealItem) ) {
            RemoveHandler();
            return;
        }

        // Zero counts as convertible; an item with a negative ConversionValue is blocked and the
        // seal stays armed.
        if (_event.item.ConversionValue >= 0) {
            EventManager.AddEvent(new TransmuteItemEvent(transmutationSeal, _event.item));
        }
    }

    public virtual void ProcessGameEvent(RemoveClickHandlerEvent _event) {
        RemoveHandler();
    }

    /// <summary>
    /// This is the shared exit for success and cancel: it unregisters this handler, restores the
    /// stored one, and clears the mouse animation and sound.
    /// </summary>
    protected void RemoveHandler() {
        EventManager.RemoveHandler(this);
        EventManager.AddHandler(oldClickHandler);
        EventManager.AddEvent(new AnimClearMouseEvent());
        EventManager.AddEvent(new AudioSealCancelEvent());
    }
}
