/*
 * Defines a Glowing Guardian anger effect worth -10 piety, using sprite 47110 and border style 1.
 */
using UnityEngine;

public class GGLifeStealPiety : PietyEffectBase {
	
	public GGLifeStealPiety() : base(-10)
	{
		ShortDescription = TextManager.getTextManager().GetText("GodAngry_GlowingGuardian_04");
		Description = TextManager.getTextManager().GetText("GodAngry_GlowingGuardian_04_codex");
		spriteNum = 47110;
		borderStyle = 1;
	}
}
