/*
 * Defines a Glowing Guardian piety effect that passes 5 as its piety number and shows sprite
 * 52272.
 */
using UnityEngine;

public class GGConvertGeneralPiety : PietyEffectBase {

	public GGConvertGeneralPiety() : base(5)
	{
		ShortDescription = TextManager.getTextManager().GetText("GodHappy_GlowingGuardian_05");
		Description = TextManager.getTextManager().GetText("GodHappy_GlowingGuardian_05_codex");
		spriteNum = 52272;
	}
}
