/*
 * Defines the piety effect shown on worship, passing a caller-supplied piety number to
 * PietyEffectBase; border style stays default.
 */
using UnityEngine;

public class GGOnWorshipPiety : PietyEffectBase{
	
	public GGOnWorshipPiety(int _pietyNum) : base(_pietyNum)
	{
		ShortDescription = TextManager.getTextManager().GetText("GodOnWorship_GlowingGuardian");
        Description = TextManager.getTextManager().GetText("GodOnWorship_GlowingGuardian_codex");
        spriteNum = 52233;
	}
}
