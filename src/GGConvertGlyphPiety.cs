/*
 * Defines a Glowing Guardian piety effect worth 10 piety, drawn with sprite 52271 and border style
 * 1.
 */
using UnityEngine;

public class GGConvertGlyphPiety : PietyEffectBase {
	
	public GGConvertGlyphPiety() : base(10)
	{
		ShortDescription = TextManager.getTextManager().GetText("GodHappy_GlowingGuardian_04");
		Description = TextManager.getTextManager().GetText("GodHappy_GlowingGuardian_04_codex");
		spriteNum = 52271;
		borderStyle = 1;
	}
}
