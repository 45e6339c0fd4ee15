/*
 * Effect with localized long and short descriptions, a sprite number and border style 1; it adds
 * no behaviour of its own.
 */
using UnityEngine;

public class WarriorPactEffect : AppliedEffect
{

	public WarriorPactEffect(EffectManager _effectManager) : base(_effectManager)
	{
        Description = TextManager.getTextManager().GetText("EffectDescription_WarriorPact");
        ShortDescription = TextManager.getTextManager().GetText("EffectShortDescription_WarriorPact");

		spriteNum = 52299;
		borderStyle = 1;
	}
}
