/*
 * A game event carrying the codex key of a lore entry, with storeEvent set to false.
 */
using UnityEngine;

public class CodexAddLoreEntryEvent : GameEvent
{
    public string codexEntryKey;

    public CodexAddLoreEntryEvent( string _codexEntryKey ): base()
    {
        this.codexEntryKey = _codexEntryKey;
        this.storeEvent = false;
    }
}
