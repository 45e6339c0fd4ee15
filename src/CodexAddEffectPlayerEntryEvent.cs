/*
 * A game event carrying the codex key of a player effect entry, with storeEvent set to false.
 */
using UnityEngine;

public class CodexAddEffectPlayerEntryEvent : GameEvent
{
    public string codexEntryKey;

    public CodexAddEffectPlayerEntryEvent( string _codexEntryKey ): base()
    {
        this.codexEntryKey = _codexEntryKey;
        this.storeEvent = false;
    }
}
