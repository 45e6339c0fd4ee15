/*
 * Effect with localized long and short descriptions, a sprite number and border style 1, and no
 * behaviour of its own.
 */
using UnityEngine;

public class WeakenStrikeEffect : AppliedEffect
{
	public WeakenStrikeEffect(EffectManager _effectManager) : base(_effectManager)
	{
			Description = TextManager.getTextManager().GetText("EffectDescription_WeakenStrikeEffect");
			ShortDescription = TextManager.getTextManager().GetText("EffectShortDescription_WeakenStrikeEffect");

			spriteNum = 47172;
			borderStyle = 1;
	}
}
