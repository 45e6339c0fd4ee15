/*
 * Defines a Glowing Guardian anger effect worth -10 piety, using sprite 47158 and border style 1.
 */
using UnityEngine;

public class GGUsePoisonPiety : PietyEffectBase {
	
	public GGUsePoisonPiety() : base(-10)
	{
		ShortDescription = TextManager.getTextManager().GetText("GodAngry_GlowingGuardian_02");
		Description = TextManager.getTextManager().GetText("GodAngry_GlowingGuardian_02_codex");
		spriteNum = 47158;
		borderStyle = 1;
	}
}
