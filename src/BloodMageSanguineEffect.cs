/*
 * Descriptive effect hidden from the codex; it shares its sprite number with
 * BloodMageBronzeSanguineEffect and adds no Apply or Remove logic.
 */
using UnityEngine;

public class BloodMageSanguineEffect : AppliedEffect
{
    public BloodMageSanguineEffect(EffectManager _effectManager)
        : base(_effectManager)
    { 
		showCodex = false;
        Description = TextManager.getTextManager().GetText("EffectDescription_BloodMage_Sanguine");
        ShortDescription = TextManager.getTextManager().GetText("EffectShortDescription_BloodMage_Sanguine");

        spriteNum = 47185;
        borderStyle = 72;
    }
}
