/*
 * Effect that only fills in its localized long and short descriptions and its sprite number when
 * constructed.
 */
using UnityEngine;

public class ImmuneWeakenEffect : AppliedEffect {

	public ImmuneWeakenEffect(EffectManager _effectManager) : base(_effectManager) {
		Description = TextManager.getTextManager().GetText("EffectDescription_ImmuneWeakenEffect");
		ShortDescription = TextManager.getTextManager().GetText("EffectShortDescription_ImmuneWeakenEffect");
		spriteNum = 6179;
	}

}
