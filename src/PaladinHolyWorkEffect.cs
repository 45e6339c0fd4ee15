/*
 * A status effect hidden from the codex that sets localized texts, sprite 47195 and border style
 * 72.
 */
using UnityEngine;

public class PaladinHolyWorkEffect : AppliedEffect
{
	public PaladinHolyWorkEffect(EffectManager _effectManager) : base(_effectManager)
	{
		showCodex = false;
		Description = TextManager.getTextManager().GetText("EffectDescription_Paladin_HolyWork");
		ShortDescription = TextManager.getTextManager().GetText("EffectShortDescription_Paladin_HolyWork");
		spriteNum = 47195;
		borderStyle = 72;
	}
}
