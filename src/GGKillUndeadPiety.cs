/*
 * Defines a Glowing Guardian piety effect worth 1, using sprite 52269 and border style 1.
 */
using UnityEngine;

public class GGKillUndeadPiety : PietyEffectBase {
	
	public GGKillUndeadPiety() : base(1)
	{
		ShortDescription = TextManager.getTextManager().GetText("GodHappy_GlowingGuardian_01");
		Description = TextManager.getTextManager().GetText("GodHappy_GlowingGuardian_01_codex");
		spriteNum = 52269;
		borderStyle = 1;
	}
}
