/*
 * A game event carrying the codex key of a credit entry, with storeEvent set to false.
 */
using UnityEngine;

public class CodexAddCreditEntryEvent : GameEvent
{
    public string codexEntryKey;

    public CodexAddCreditEntryEvent( string _codexEntryKey ): base()
    {
        this.codexEntryKey = _codexEntryKey;
        this.storeEvent = false;
    }
}
