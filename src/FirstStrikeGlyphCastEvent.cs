// A cast glyph game event that casts the First Strike glyph when the player uses it.
public class FirstStrikeGlyphCastEvent : GlyphCastEvent
{
	/// <summary>
	/// Carries no extra data beyond the caster and glyph.
	/// </summary>
	public FirstStrikeGlyphCastEvent(PlayerObject _player, GlyphItem _glyphItem)
        : base(_player, _glyphItem)
	{
	}
}
