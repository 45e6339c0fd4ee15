/*
 * Defines a Glowing Guardian piety effect worth 2, sharing sprite 52274 and border style with
 * GGSufferBurnPiety.
 */
using UnityEngine;

public class GGSufferPoisonPiety : PietyEffectBase {
	
	public GGSufferPoisonPiety() : base(2)
	{
		ShortDescription = TextManager.getTextManager().GetText("GodHappy_GlowingGuardian_07");
		Description = TextManager.getTextManager().GetText("GodHappy_GlowingGuardian_07_codex");
		spriteNum = 52274;
		borderStyle = 1;
	}
}
