/*
 * Defines a Glowing Guardian piety effect whose piety number comes from the caller rather than a
 * constant.
 */
using UnityEngine;

public class GGLevelUpPiety : PietyEffectBase {
	
	public GGLevelUpPiety(int _pietyNum) : base(_pietyNum)
	{
		ShortDescription = TextManager.getTextManager().GetText("GodHappy_GlowingGuardian_06");
		Description = TextManager.getTextManager().GetText("GodHappy_GlowingGuardian_06_codex");
		spriteNum = 52273;
		borderStyle = 1;
	}
}
