/*
 * Boon effect that only sets its localized description texts, icon sprite 52278 and border style
 * 1.
 */
using UnityEngine;

public class HumilityBoonEffect : AppliedEffect
{
	public HumilityBoonEffect(EffectManager _effectManager)
		: base(_effectManager)
	{
		Description = TextManager.getTextManager().GetText("EffectDescription_BoonHumility");
		ShortDescription = TextManager.getTextManager().GetText("EffectShortDescription_BoonHumility");
		spriteNum = 52278;
		borderStyle = 1;
	}
}
