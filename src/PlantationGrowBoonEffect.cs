/*
 * Boon effect that carries only a localized description, a sprite number and border style 1; it
 * defines no Apply or Remove of its own.
 */
using UnityEngine;

public class PlantationGrowBoonEffect : AppliedEffect
{
	public PlantationGrowBoonEffect(EffectManager _effectManager)
		: base(_effectManager)
	{
		this.Description  = TextManager.getTextManager().GetText("EffectDescription_BoonPlantationGrow");
		this.spriteNum = 52262;
		this.borderStyle = 1;
	}
}
