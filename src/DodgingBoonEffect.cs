/*
 * Effect that sets only its description text and sprite, with no overrides.
 */
using UnityEngine;

public class DodgingBoonEffect : AppliedEffect
{
	public DodgingBoonEffect(EffectManager _effectManager) : base(_effectManager)
	{
		Description = TextManager.getTextManager().GetText("EffectDescription_BoonDodging");
		spriteNum = 6155;
	}
}
