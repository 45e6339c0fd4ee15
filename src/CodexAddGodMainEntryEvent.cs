/*
 * A game event carrying a god's Type rather than a key string, with storeEvent set to false.
 */
using System;
using UnityEngine;

public class CodexAddGodMainEntryEvent : GameEvent
{
    public Type god;

    public CodexAddGodMainEntryEvent( Type _god ): base()
    {
        this.god = _god;
        this.storeEvent = false;
    }
}
