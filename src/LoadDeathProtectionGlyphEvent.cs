/// <summary>
/// A glyph cast event variant that only passes the player and glyph item to its base.
/// </summary>
public class LoadDeathProtectionGlyphEvent : GlyphCastEvent
{
    public LoadDeathProtectionGlyphEvent(PlayerObject _player, GlyphItem _glyphItem)
        : base(_player, _glyphItem)
    {
    }
}
