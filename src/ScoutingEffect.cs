/*
 * Applied effect that is hidden from the codex, with localized long and short descriptions and a
 * fixed sprite number.
 */
using UnityEngine;

public class ScoutingEffect : AppliedEffect
{
	public ScoutingEffect(EffectManager _effectManager) : base(_effectManager)
	{
		showCodex = false;
		Description = TextManager.getTextManager().GetText("EffectDescription_ScoutingEffect");
		ShortDescription = TextManager.getTextManager().GetText("EffectShortDescription_ScoutingEffect");
		spriteNum = 13323;
	}
}
