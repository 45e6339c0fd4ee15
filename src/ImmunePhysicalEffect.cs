/*
 * Effect whose constructor only sets localized long and short descriptions and a sprite number,
 * with no overrides.
 */
using UnityEngine;

public class ImmunePhysicalEffect : AppliedEffect {

	public ImmunePhysicalEffect(EffectManager _effectManager) : base(_effectManager) {
		Description = TextManager.getTextManager().GetText("EffectDescription_ImmunePhysicalEffect");
		ShortDescription = TextManager.getTextManager().GetText("EffectShortDescription_ImmunePhysicalEffect");
		spriteNum = 6170;
	}

}
