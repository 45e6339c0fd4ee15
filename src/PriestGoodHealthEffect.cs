/*
 * A priest effect hidden from the codex, defined only by localised descriptions, a sprite number
 * and border style 72.
 */
using UnityEngine;

public class PriestGoodHealthEffect : AppliedEffect
{
	
	public PriestGoodHealthEffect(EffectManager _effectManager) : base(_effectManager)
	{
        this.showCodex = false;
        this.Description = TextManager.getTextManager().GetText("EffectDescription_Priest_GoodHealth");
        this.ShortDescription = TextManager.getTextManager().GetText("EffectShortDescription_Priest_GoodHealth");

        this.spriteNum = 47200;
        this.borderStyle = 72;
	}
}
