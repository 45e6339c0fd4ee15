/*
 * Tracks which inventory item the player started clicking and converts it when the drag is
 * released on the convert button. Any other use, drop, abort or button click clears the tracked
 * item. The conversion is queued as an event, which this handler also processes by crediting the
 * player.
 */
using UnityEngine;

class ItemConversionHandler : GameEventHandler {
    protected PlayerObject player;
    protected InventoryItem itemToConvert;
    protected bool waitingForTargetItem;

    public ItemConversionHandler(PlayerObject _player)
        : base(10) {
        typeList.Add(typeof(InventoryBeginClickItemEvent));
        typeList.Add(typeof(InventoryUseItemEvent));
        typeList.Add(typeof(ConvertButtonClickEvent));
        typeList.Add(typeof(InventoryDragReleaseEvent));
        typeList.Add(typeof(InventoryDragReleaseAbortedEvent));
        typeList.Add(typeof(ConvertButtonDragReleaseEvent));
        typeList.Add(typeof(PlayerConvertItemEvent));
        player = _player;
        itemToConvert = null;
    }

    public virtual void ProcessGameEvent(InventoryBeginClickItemEvent _event) {
        GameEventHandler clickHandler = EventManager.GetHandlerByType(typeof(ClickHandler));
        if (clickHandler.GetType() == typeof(ClickHandler)) {
            // The item is recorded only when the registered click handler has exactly the type
            // ClickHandler, not a subclass.
            itemToConvert = _event.item;
        }

    }
    public virtual void ProcessGameEvent(InventoryUseItemEvent _event) {
        itemToConvert = null;

    }
    public virtual void ProcessGameEvent(InventoryDragReleaseEvent _event) {
        itemToConvert = null;
    }
    public virtual void ProcessGameEvent(InventoryDragReleaseAbortedEvent _event) {
        itemToConvert = null;

    }
    public virtual void ProcessGameEvent(ConvertButtonClickEvent _event) {
        itemToConvert = null;

    }
    public virtual void ProcessGameEvent(ConvertButtonDragReleaseEvent _event) {
        // Items with a negative conversion value are never converted.
        if (itemToConvert != null && itemToConvert.ConversionValue >= 0) {
            EventManager.AddEvent(new PlayerConvertItemEvent(player, itemToConvert));
            // Items that convert per charge lose a single charge while more than one remains;
            // otherwise the whole item is removed. The tracked item is cleared in both cases.
            if (itemToConvert.Charges > 1 && itemToConvert.ConvertPerCharge) {
                EventManager.AddEvent(new UIRefreshTabPanelsEvent());
                itemToConvert.Charges--;
                itemToConvert = null;
            } else {
                EventManager.AddEvent(new InventoryRemoveItemEvent(player, itemToConvert));
                itemToConvert = null;
            }
        }
    }
    public virtual void ProcessGameEvent(PlayerConvertItemEvent _event) {
        _event.player.AddConversionAmount(_event.conversionAmount);
        EventManager.AddEvent(new AudioConvertItemEvent(0));
        // The RefreshmentEffect check reads the global player, while the regen event is raised for
        // the event's player.
        if (_event.item is GlyphItem && GameManager.player.Effects.CheckEffect(typeof(RefreshmentEffect))) {
            EventManager.AddEvent(new PlayerWizardRegenEvent(_event.player));
        }

    }
}
/// <summary>
/// Carries the dungeon builder that raised the item generation.
/// </summary>
public class ItemGenerationEvent : GameEvent {
    public DungeonBuilderBase parentBuilder;
    public ItemGenerationEvent(DungeonBuilderBase _parentBuilder) {
        parentBuilder = _parentBuilder;

    }
}
