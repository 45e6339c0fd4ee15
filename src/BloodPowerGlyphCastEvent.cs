/*
 * Cast event that fixes the health loss when it is created, from the glyph's current cost; the
 * loss stays 0 if the glyph is not a BloodPowerGlyph.
 */
using UnityEngine;

public class BloodPowerGlyphCastEvent : GlyphCastEvent
{
	public int healthLoss;
	
	public BloodPowerGlyphCastEvent(PlayerObject _player, GlyphItem _glyphItem) : base(_player, _glyphItem)
	{
		healthLoss = 0;
		BloodPowerGlyph tempGlyph = _glyphItem as BloodPowerGlyph;

		if (tempGlyph != null)
		{
			healthLoss = tempGlyph.CalcHealthCost(_player); 
		}
	}
}
