/*
 * A game event carrying the codex key of a boss entry, with storeEvent set to false.
 */
using UnityEngine;

public class CodexAddBossEntryEvent : GameEvent
{
    public string codexEntryKey;

    public CodexAddBossEntryEvent( string _codexEntryKey ): base()
    {
        this.codexEntryKey = _codexEntryKey;
        this.storeEvent = false;
    }
}
