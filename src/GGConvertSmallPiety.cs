/*
 * Defines a smaller variant of the conversion piety effect, worth 2, sharing sprite 52272 with
 * GGConvertGeneralPiety.
 */
using UnityEngine;

public class GGConvertSmallPiety : PietyEffectBase {
	
	public GGConvertSmallPiety() : base(2)
	{
		ShortDescription = TextManager.getTextManager().GetText("GodHappy_GlowingGuardian_05_1");
		Description = TextManager.getTextManager().GetText("GodHappy_GlowingGuardian_05_1_codex");
		spriteNum = 52272;
	}
}
