/*
 * A game event carrying the codex key of a god-like entry, with storeEvent set to false.
 */
using UnityEngine;

public class CodexAddGodLikeEntryEvent : GameEvent
{
    public string codexEntryKey;

    public CodexAddGodLikeEntryEvent( string _codexEntryKey ): base()
    {
        this.codexEntryKey = _codexEntryKey;
        this.storeEvent = false;
    }
}
