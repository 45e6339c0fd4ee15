/*
 * Asks LayerSetHandler to re-apply the given set's current flags to its layers.
 */
using UnityEngine;

public class LayerSetUpdateEvent : GameEvent 
{

    public LayerSet layerSet;

    public LayerSetUpdateEvent(LayerSet _layerSet)
    {
        layerSet = _layerSet;
        storeEvent = false;
    }

}
