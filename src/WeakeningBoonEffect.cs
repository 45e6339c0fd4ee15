/*
 * Boon effect with a localized description and a sprite number, setting no border style or short
 * description.
 */
using UnityEngine;

public class WeakeningBoonEffect : AppliedEffect
{

		public WeakeningBoonEffect(EffectManager _effectManager) : base(_effectManager)
		{
		    Description = TextManager.getTextManager().GetText("EffectDescription_BoonWeakening");

		    spriteNum = 6177;
		}
}
