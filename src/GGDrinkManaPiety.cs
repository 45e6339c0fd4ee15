/*
 * Defines a -10 Glowing Guardian anger effect that shares sprite 52276 and border style with
 * GGDrinkHealthPiety.
 */
using UnityEngine;

public class GGDrinkManaPiety : PietyEffectBase {
	
	public GGDrinkManaPiety() : base(-10)
	{
		ShortDescription = TextManager.getTextManager().GetText("GodAngry_GlowingGuardian_06");
		Description = TextManager.getTextManager().GetText("GodAngry_GlowingGuardian_06_codex");
		spriteNum = 52276;
		borderStyle = 1;
	}
}
