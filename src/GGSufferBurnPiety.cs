/*
 * Defines a Glowing Guardian piety effect worth 2, using sprite 52274 and border style 1.
 */
using UnityEngine;

public class GGSufferBurnPiety : PietyEffectBase {
	
	public GGSufferBurnPiety() : base(2)
	{
		ShortDescription = TextManager.getTextManager().GetText("GodHappy_GlowingGuardian_08");
		Description = TextManager.getTextManager().GetText("GodHappy_GlowingGuardian_08_codex");
		spriteNum = 52274;
		borderStyle = 1;
	}
}
