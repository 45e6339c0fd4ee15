/*
 * Defines a Glowing Guardian piety effect worth 1, using sprite 52270 and border style 1.
 */
using UnityEngine;

public class GGKillBurnPiety : PietyEffectBase {
	
	public GGKillBurnPiety() : base(1)
	{
		ShortDescription = TextManager.getTextManager().GetText("GodHappy_GlowingGuardian_09");
		Description = TextManager.getTextManager().GetText("GodHappy_GlowingGuardian_09_codex");
		spriteNum = 52270;
		borderStyle = 1;
	}
}
