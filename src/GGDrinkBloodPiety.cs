/*
 * Defines a Glowing Guardian anger effect that passes -10 as its piety number, using sprite 47164.
 */
using UnityEngine;

public class GGDrinkBloodPiety : PietyEffectBase {
	
	public GGDrinkBloodPiety() : base(-10)
	{
		ShortDescription = TextManager.getTextManager().GetText("GodAngry_GlowingGuardian_07");
		Description = TextManager.getTextManager().GetText("GodAngry_GlowingGuardian_07_codex");
		spriteNum = 47164;
	}
}
