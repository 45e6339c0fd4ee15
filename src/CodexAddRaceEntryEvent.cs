/*
 * A game event carrying the codex key of a race entry, with storeEvent set to false.
 */
using UnityEngine;

public class CodexAddRaceEntryEvent : GameEvent
{
    public string codexEntryKey;

    public CodexAddRaceEntryEvent( string _codexEntryKey ): base()
    {
        this.codexEntryKey = _codexEntryKey;
        this.storeEvent = false;
    }
}
