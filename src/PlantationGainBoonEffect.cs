/*
 * Boon effect that carries only a localized description, a sprite number and border style 1; it
 * defines no Apply or Remove of its own.
 */
using UnityEngine;

public class PlantationGainBoonEffect : AppliedEffect
{
	public PlantationGainBoonEffect(EffectManager _effectManager)
		: base(_effectManager)
	{
		this.Description  = TextManager.getTextManager().GetText("EffectDescription_BoonPlantationGain");
		this.spriteNum = 52227;
		this.borderStyle = 1;
	}
}
