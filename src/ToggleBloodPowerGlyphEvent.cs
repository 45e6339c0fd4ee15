/*
 * Passes the player and glyph item straight to GlyphCastEvent and adds no state of its own.
 */
using UnityEngine;

public class ToggleBloodPowerGlyphEvent : GlyphCastEvent
{
	// Constructor
	public ToggleBloodPowerGlyphEvent(PlayerObject _player, GlyphItem _glyphItem) : base(_player, _glyphItem)
	{
	
	}
}
