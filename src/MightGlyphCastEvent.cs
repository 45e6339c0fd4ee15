/// <summary>
/// Cast event for the Might glyph that adds nothing to the base glyph cast event.
/// </summary>
public class MightGlyphCastEvent : GlyphCastEvent
{
    public MightGlyphCastEvent(PlayerObject _player, GlyphItem _glyphItem)
        : base(_player, _glyphItem)
    {
	}
    
}
