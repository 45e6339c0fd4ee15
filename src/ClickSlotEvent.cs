/*
 * A game event, with storeEvent false, that carries a clicked building slot, its building and
 * optionally an info panel. The two-argument constructor leaves panel null, so code that reads
 * this event must allow for a missing panel.
 */
using UnityEngine;

public class ClickSlotEvent : GameEvent
{
    public BuildingBase building;
    public BuildingSlot slot;
    public InfoPanelBase panel;

    public ClickSlotEvent( BuildingSlot _slot, BuildingBase _building, InfoPanelBase _panel ): base()
    {
        this.building = _building;
        this.slot = _slot;
        this.panel = _panel;
        this.storeEvent = false;
    }

    public ClickSlotEvent( BuildingSlot _slot, BuildingBase _building ): base()
    {
        this.building = _building;
        this.slot = _slot;
        this.panel = null;
        this.storeEvent = false;
    }
}
