/*
 * Defines a Glowing Guardian anger effect worth -20 piety, the largest penalty among these
 * effects.
 */
using UnityEngine;

public class GGUseBloodPowerPiety : PietyEffectBase {
	
	public GGUseBloodPowerPiety() : base(-20)
	{
		ShortDescription = TextManager.getTextManager().GetText("GodAngry_GlowingGuardian_03");
		Description = TextManager.getTextManager().GetText("GodAngry_GlowingGuardian_03_codex");
		spriteNum = 52275;
		borderStyle = 1;
	}
}
