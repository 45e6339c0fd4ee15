/*
 * Applied effect that only sets its description texts, sprite number and border style, and is kept
 * out of the codex.
 */
using UnityEngine;

public class TransmuterSpiritSwordEffect : AppliedEffect
{
	public TransmuterSpiritSwordEffect(EffectManager _effectManager) : base(_effectManager)
	{
		this.showCodex = false;
		this.Description = TextManager.getTextManager().GetText("EffectDescription_Transmuter_SpiritSword");
		this.ShortDescription = TextManager.getTextManager().GetText("EffectShortDescription_Transmuter_SpiritSword");
		this.spriteNum = 47215;
		this.borderStyle = 72;
	}
}
