/*
 * A game event carrying the codex key of an item entry, with storeEvent set to false.
 */
using UnityEngine;

public class CodexAddItemEntryEvent : GameEvent
{
    public string codexEntryKey;

    public CodexAddItemEntryEvent( string _codexEntryKey ): base()
    {
        this.codexEntryKey = _codexEntryKey;
        this.storeEvent = false;
    }
}
