/*
 * A glyph cast event that adds nothing to GlyphCastEvent and passes its player and glyph straight
 * through.
 */
using System;

[Serializable]
public class RevealGlyphCastEvent : GlyphCastEvent
{
	public RevealGlyphCastEvent(PlayerObject _player, GlyphItem _glyphItem) : base(_player, _glyphItem)
	{
	}
}
