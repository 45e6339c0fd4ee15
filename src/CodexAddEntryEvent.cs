/*
 * A game event carrying the key of a general codex entry, with storeEvent set to false.
 */
using UnityEngine;

public class CodexAddEntryEvent : GameEvent
{
    public string codexEntryKey;

    public CodexAddEntryEvent( string _codexEntryKey ): base()
    {
        this.codexEntryKey = _codexEntryKey;
        this.storeEvent = false;
    }
}
