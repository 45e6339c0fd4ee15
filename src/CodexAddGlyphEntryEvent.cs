/*
 * A game event carrying the codex key of a glyph entry, with storeEvent set to false.
 */
using UnityEngine;

public class CodexAddGlyphEntryEvent : GameEvent
{
    public string codexEntryKey;

    public CodexAddGlyphEntryEvent( string _codexEntryKey ): base()
    {
        this.codexEntryKey = _codexEntryKey;
        this.storeEvent = false;
    }
}
