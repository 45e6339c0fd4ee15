/*
 * Carries a layer set, a flag set and an on/off switch for LayerSetHandler to apply to that set.
 */
using UnityEngine;

public class LayerFlagSetEvent : GameEvent
{
    
    public LayerSet layerSet;
    public FlagsBase flags;
    public bool on;
    

    public LayerFlagSetEvent(LayerSet _layerSet, FlagsBase _flags, bool _on) 
    {
        layerSet = _layerSet;
        flags = _flags;
        on = _on;
        storeEvent = false;
    }
    
}
