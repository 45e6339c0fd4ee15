/*
 * Effect that sets localized descriptions, a sprite number and border style 1 when built; Apply
 * and Remove only forward to the AppliedEffect base.
 */
using UnityEngine;

public class ImmunePoisonEffect_once : AppliedEffect {

	public ImmunePoisonEffect_once(EffectManager _effectManager) : base(_effectManager) {
		Description = TextManager.getTextManager().GetText("EffectDescription_ImmunePoisonEffect_once");
		ShortDescription = TextManager.getTextManager().GetText("EffectShortDescription_ImmunePoisonEffect_once");
		spriteNum = 47106;
		borderStyle = 1;
	}

	public override void Apply() {
		base.Apply();
	}

	public override void Remove() {
		base.Remove();
	}
}
