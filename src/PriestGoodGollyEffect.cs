/*
 * A priest effect hidden from the codex that sets only its display: localised descriptions, a
 * sprite number and border style 72.
 */
using UnityEngine;

public class PriestGoodGollyEffect : AppliedEffect
{
	
	public PriestGoodGollyEffect(EffectManager _effectManager) : base(_effectManager)
	{
        this.showCodex = false;
        this.Description = TextManager.getTextManager().GetText("EffectDescription_Priest_GoodGolly");
        this.ShortDescription = TextManager.getTextManager().GetText("EffectShortDescription_Priest_GoodGolly");

        this.spriteNum = 47199;
        this.borderStyle = 72;
	}
}
