/*
 * Sets localized texts, the same sprite number as the once variant and border style 1; its Apply
 * and Remove just call the base versions.
 */
using UnityEngine;

public class ImmunePoisonEffect_player : AppliedEffect {

	public ImmunePoisonEffect_player(EffectManager _effectManager) : base(_effectManager) {
		Description = TextManager.getTextManager().GetText("EffectDescription_ImmunePoisonEffect_player");
		ShortDescription = TextManager.getTextManager().GetText("EffectShortDescription_ImmunePoisonEffect_player");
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
