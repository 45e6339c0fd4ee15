/*
 * A priest effect hidden from the codex that holds only display data: localised long and short
 * descriptions, a sprite number and border style 72.
 */
using UnityEngine;

public class PriestGoodDrinkEffect : AppliedEffect
{
	
	public PriestGoodDrinkEffect(EffectManager _effectManager) : base(_effectManager)
	{
        this.showCodex = false;
        this.Description = TextManager.getTextManager().GetText("EffectDescription_Priest_GoodDrink");
        this.ShortDescription = TextManager.getTextManager().GetText("EffectShortDescription_Priest_GoodDrink");

        this.spriteNum = 47198;
        this.borderStyle = 72;
	}
}
