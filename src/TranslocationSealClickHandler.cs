/*
 * Stands in for the normal click handler while a translocation seal is armed. The constructor
 * lists the extra event types it takes, then queues a two-layer particle animation and the
 * seal-load sound. Hovering a revealed tile with a valid path shows a read-only preview of each
 * shop there. Clicking such a tile queues a TranslocateItemEvent per shop, and its handler swaps
 * the seal for the shop's item and removes the shop. Right click, dragging,
 * RemoveClickHandlerEvent, or trying to use this seal or a CompressionSealItem all end the mode
 * through RemoveHandler, which puts the stored previous handler back.
 */
using System.Collections.Generic;
using UnityEngine;

public class TranslocationSealClickHandler : ClickHandler {
    /// <summary>
    /// The seal being spent; it is passed into every TranslocateItemEvent and compared against in
    /// InventoryTryUseItemEvent.
    /// </summary>
    private InventoryItem translocationSeal;

    public TranslocationSealClickHandler(GameEventHandler _oldClickHandler, InventoryItem _translocationSeal) {
        oldClickHandler = _oldClickHandler;
        translocationSeal = _translocationSeal;
        // MouseOverGridEvent and GridClickEvent are not listed because they are overrides of
        // ClickHandler methods; these are the extra events this mode reacts to.
        typeList.Add(typeof(InventoryTryUseItemEvent));
        typeList.Add(typeof(TranslocateItemEvent));
        typeList.Add(typeof(GridRightClickEvent));
        typeList.Add(typeof(RemoveClickHandlerEvent));
        typeList.Add(typeof(InventoryDragItemEvent));

        // Smoke and red sparkle emitters become children of one AnimBase, so the pair is loaded
        // and later cleared as a single spell animation.
        AnimBase animBase = AnimBase.CreateNew();
        AnimParticles animParticles = AnimParticles.CreateNew("textures/particles/smokeparticle01", /* startSizeMin */ 0.2f, /* startSizeMax */ 0.35f, /* endSize */ 0.2f, /* weightMin */ 0.65f, /* weightMax */ 0.1f, /* changeMax */ 0.3f, /* particlesPerSecondMin */ 50, /* particlesPerSecondMax */ 70, new Color[] { new Color(1f, 1f, 1f, 0f),
                                                                  new Color(0.73f, 0.47f, 0.12f, 0.80f),
                                                                  new Color(0.60f, 0.35f, 0.09f, 0.60f),
                                                                  new Color(0.50f, 0.30f, 0.40f, 0.40f),
                                                                  new Color(0f, 0f, 0f, 0f)}, false, /* positionOffsetMin */ new Vector3(0f, -1.3f, 0f), /* positionOffsetMax */ new Vector3(1.0f, 1.2f, 0f), new Vector3(0.0f, -1.0f, 0.0f), new Vector3(0.1f, 0.3f, 0.0f), true, ParticleShaderEnum.alpha_blended, true, 20f, false);
        animParticles.SimulateInWorldSpace = true;
        animBase.AddChildAnim(animParticles);
        animParticles = AnimParticles.CreateNew("textures/particles/sparkleparticle", /* startSizeMin */ 0.1f, /* startSizeMax */ 0.6f, /* endSize */ -0.2f, /* weightMin */ 0.65f, /* weightMax */ 0.1f, /* changeMax */ 0.3f, /* particlesPerSecondMin */ 20, /* particlesPerSecondMax */ 25, new Color[] { new Color(1f, 0f, 0.141f, 1f),
                                                               new Color(1.0f, 0f, 0.164f, 1f),
                                                               new Color(0.788f, 0f, 0f, 1f),
                                                               new Color(0.56f, 0f, 0f, 0.70f),
                                                               new Color(0.40f, 0f, 0f, 0.00f)}, false, /* positionOffsetMin */ new Vector3(0f, -0.2f, 0f), /* positionOffsetMax */ new Vector3(1.5f, 1.7f, 0f), new Vector3(0.0f, -1.0f, 0.0f), new Vector3(0.1f, 0.3f, 0.0f), true, ParticleShaderEnum.alpha_blended, true, 20f, false);
        animParticles.SimulateInWorldSpace = true;
        animBase.AddChildAnim(animParticles);
        // Visuals and sound start as soon as the seal is armed; AnimClearMouseEvent and
        // AudioSealCancelEvent in RemoveHandler undo them.
        EventManager.AddEvent(new AnimSpellLoadEvent(animBase));
        EventManager.AddEvent(new AudioSealLoadEvent());
    }

    /// <summary>
    /// Dragging any inventory item cancels the armed seal.
    /// </summary>
    public virtual void ProcessGameEvent(InventoryDragItemEvent _event) {
        RemoveHandler();
    }

    // Show the shop preview when mousing over a shop
    public override void ProcessGameEvent(MouseOverGridEvent _event) {
        InterfaceManager interfaceManager = GameManager.interfaceManager;
        // Panels from the previous hover are removed first, so a preview never lingers after the
        // mouse leaves a shop tile.
        interfaceManager.PanelStack.RemovePanels(RemoveOnEnum.MouseGridEvent);

        // The path must be generated before the checks below, because pathManager.IsValid reports
        // on this call's result.
        interfaceManager.pathManager.GeneratePath(_event.gridPos.x, _event.gridPos.y);
        int x = _event.gridPos.x;
        int y = _event.gridPos.y;

        if (GameManager.gridManager.CurrentGrid.InBounds(x, y) && GameManager.gridManager.CurrentGrid.IsRevealed(x, y)) {
            if (x != GameManager.player.GridPosX || y != GameManager.player.GridPosY) {
                if (GameManager.interfaceManager.pathManager.IsValid) {
                    List<PickupBase> pickupList = GameManager.gridManager.CurrentGrid.GetPickupList(x, y);
                    // Every ShopInteraction on the tile gets its own preview panel; other pickups
                    // are ignored.
                    foreach (PickupBase event2 in pickupList) {
                        ShopInteraction event3 = event2 as ShopInteraction;
                        if (event3 != null) {
                            ShopInfoPanel newPanel = (ShopInfoPanel)event3.CreateInfoPanel();
                            newPanel.RemoveOn = RemoveOnEnum.MouseGridEvent | RemoveOnEnum.MoveEvent | RemoveOnEnum.ClickEvent;
                            // The preview cannot be used to buy; the item is only obtained by
                            // completing the translocation.
                            newPanel.BuyingAllowed = false;
                            // This panel closes on the next grid hover, a move, or a click,
                            // so it never outlives the hover.
                            interfaceManager.PanelStack.AddPanel(newPanel, false);
                            interfaceManager.PanelStack.ShowPanel(newPanel);
                        }
                    }
                }
            }
            else {
                // On the player's own tile no new panel is made; the first ShopInfoPanel already
                // on the stack is shown again, and the loop stops at that first match.
                for (int i = 0, count = GameManager.interfaceManager.PanelStack.Count; i < count; ++i) {
                    InfoPanelBase panel = interfaceManager.PanelStack.GetPanel(i);
                    if (panel.GetType() == typeof(ShopInfoPanel)) {
                        interfaceManager.PanelStack.ShowPanel(panel);
                        break;
                    }
                }
            }
        }
    }

    /// <summary>
    /// Relies on the path that the last hover generated; a click on an unrevealed, out-of-bounds or
    /// unreachable tile does nothing and the seal stays armed.
    /// </summary>
    public override void ProcessGameEvent(GridClickEvent _event) {
        int x = _event.mousePos.x;
        int y = _event.mousePos.y;

        if (GameManager.gridManager.CurrentGrid.InBounds(x, y) && GameManager.gridManager.CurrentGrid.IsRevealed(x, y) && GameManager.interfaceManager.pathManager.IsValid) {
            List<PickupBase> pickupList = GameManager.gridManager.CurrentGrid.GetPickupList(x, y);
            foreach (PickupBase event2 in pickupList) {
                ShopInteraction event3 = event2 as ShopInteraction;
                if (event3 != null) {
                    EventManager.AddEvent(new TranslocateItemEvent(translocationSeal, event3));
                }
            }

            // Clicking the player's own tile closes the first open shop preview but leaves the
            // seal armed.
            if (x == GameManager.player.GridPosX && y == GameManager.player.GridPosY) {
                for (int i = 0, count = GameManager.interfaceManager.PanelStack.Count; i < count; ++i) {
                    InfoPanelBase panel = GameManager.interfaceManager.PanelStack.GetPanel(i);
                    if (panel.GetType() == typeof(ShopInfoPanel)) {
                        GameManager.interfaceManager.PanelStack.RemovePanel(panel);
                        break;
                    }
                }
            }
        }
    }

    /// <summary>
    /// Seal removal and item addition are queued as events, while the description suffix and halved
    /// ConversionValue are written straight onto shop.item. Integer division truncates toward zero:
    /// 7 becomes 3 and -5 becomes -2. The shop is then marked spent, killed and taken off the grid
    /// before the player is moved onto its tile. RemoveHandler runs last, so AudioSealCancelEvent
    /// follows AudioSealCastEvent even on success.
    /// </summary>
    public virtual void ProcessGameEvent(TranslocateItemEvent _event) {
        EventManager.AddEvent(new InventoryRemoveItemEvent(GameManager.player, _event.translocationSeal));
        EventManager.AddEvent(new InventoryAddItemEvent(GameManager.player, _event.shop.item));
        _event.shop.item.Description = _event.shop.item.Description + " " + TextManager.getTextManager().GetText("InvItemDescription_TranslocationSealExtra");
        _event.shop.item.ConversionValue = _event.shop.item.ConversionValue/2;
        _event.shop.spent = true;
        _event.shop.Kill();
        GameManager.gridManager.CurrentGrid.RemovePickup(_event.shop.gridX, _event.shop.gridY, _event.shop);
        EventManager.AddEvent(new MoveEvent(_event.shop.gridX, _event.shop.gridY));
        EventManager.AddEvent(new AudioSealCastEvent());
        RemoveHandler();
    }

    public virtual void ProcessGameEvent(GridRightClickEvent _event) {
        RemoveHandler();
    }

    public virtual void ProcessGameEvent(RemoveClickHandlerEvent _event) {
        RemoveHandler();
    }

    /// <summary>
    /// While armed, no item can be used, because canUse is cleared for every item; using this seal
    /// or any CompressionSealItem also cancels the mode.
    /// </summary>
    public virtual void ProcessGameEvent(InventoryTryUseItemEvent _event) {
        _event.canUse = false;
        if ((_event.item == translocationSeal) || (_event.item.GetType() == typeof(CompressionSealItem))) {
            RemoveHandler();
        }
    }

    /// <summary>
    /// This is the single exit path for success and cancel alike: it unregisters this handler,
    /// re-registers the stored one, and clears the mouse animation and sound.
    /// </summary>
    protected void RemoveHandler() {
        EventManager.RemoveHandler(this);
        EventManager.AddHandler(oldClickHandler);
        EventManager.AddEvent(new AnimClearMouseEvent());
        EventManager.AddEvent(new AudioSealCancelEvent());
    }
}
