/*
 * A game event carrying the codex key of an enemy effect entry, with storeEvent set to false.
 */
using UnityEngine;

public class CodexAddEffectEnemyEntryEvent : GameEvent
{
    public string codexEntryKey;

    public CodexAddEffectEnemyEntryEvent( string _codexEntryKey ): base()
    {
        this.codexEntryKey = _codexEntryKey;
        this.storeEvent = false;
    }
}
