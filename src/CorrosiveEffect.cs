/*
 * Marker effect for corrosive gear, with fixed description text and a separate icon when it sits
 * on an enemy.
 */
using UnityEngine;

public class CorrosiveEffect : AppliedEffect
{
	public CorrosiveEffect(EffectManager _effectManager)
		: base(_effectManager)
	{
		Description = TextManager.getTextManager().GetText("EffectDescription_CorrosiveEffect");
		ShortDescription = TextManager.getTextManager().GetText("EffectShortDescription_CorrosiveEffect");
		spriteNum = 47124;
		// This checks exact equality, so a combined Affects value keeps the default icon.
		if (_effectManager.AffectedEntity == Affects.Enemy)
		{
			spriteNum = 47125;
		}
		borderStyle = 1;
	}
}
