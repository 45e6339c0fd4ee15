/*
 * Defines a Glowing Guardian anger effect worth -10 piety, using sprite 52276 and border style 1.
 */
using UnityEngine;

public class GGDrinkHealthPiety : PietyEffectBase {
	
	public GGDrinkHealthPiety() : base(-10)
	{
		ShortDescription = TextManager.getTextManager().GetText("GodAngry_GlowingGuardian_05");
		Description = TextManager.getTextManager().GetText("GodAngry_GlowingGuardian_05_codex");
		spriteNum = 52276;
		borderStyle = 1;
	}
}
