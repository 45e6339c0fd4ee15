/*
 * Carries an inventory item together with a prep overlay button as an event, and sets storeEvent
 * to false.
 */
using UnityEngine;

public class DragLockerableItemEvent : GameEvent
{
    public InventoryItem item;
    public PrepOverlayButton button;
    
    public DragLockerableItemEvent(InventoryItem _item, PrepOverlayButton _button)
    {
        item = _item;
        button = _button;
        storeEvent = false;
    }
    
    public override string ToString()
    {
        // Reads item.Name, so item must not be null when this is called.
        return base.ToString() + "this is the item we're trying to sell now: " + item.Name;
    }
}
