/*
 * A game event carrying the codex key of a class entry, with storeEvent set to false.
 */
using UnityEngine;

public class CodexAddClassEntryEvent : GameEvent
{
    public string codexEntryKey;

    public CodexAddClassEntryEvent( string _codexEntryKey ): base()
    {
        this.codexEntryKey = _codexEntryKey;
        this.storeEvent = false;
    }
}
