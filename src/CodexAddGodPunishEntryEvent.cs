/*
 * A game event carrying the codex key of a god punishment entry, with storeEvent set to false.
 */
using UnityEngine;

public class CodexAddGodPunishEntryEvent : GameEvent
{
    public string codexEntryKey;

    public CodexAddGodPunishEntryEvent( string _codexEntryKey ): base()
    {
        this.codexEntryKey = _codexEntryKey;
        this.storeEvent = false;
    }
}
