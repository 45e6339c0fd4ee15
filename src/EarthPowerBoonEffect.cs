/*
 * Applied effect that shows the localized Earth Power boon description with a fixed sprite number.
 */
using UnityEngine;

public class EarthPowerBoonEffect: AppliedEffect
{
	public EarthPowerBoonEffect(EffectManager _effectManager) : base(_effectManager)
	{
		Description = TextManager.getTextManager().GetText("EffectDescription_BoonEarthPower");
		spriteNum =6154;
	}
}
