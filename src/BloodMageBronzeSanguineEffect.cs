/*
 * Descriptive effect hidden from the codex, with Bloodmage text keys, border style 72 and the same
 * sprite number as BloodMageSanguineEffect; it has no behaviour of its own.
 */
using UnityEngine;

public class BloodMageBronzeSanguineEffect : AppliedEffect
{
    public BloodMageBronzeSanguineEffect(EffectManager _effectManager)
        : base(_effectManager)
    {
        showCodex = false;
        Description = TextManager.getTextManager().GetText("EffectDescription_BloodMage_BronzeSanguine");
        ShortDescription = TextManager.getTextManager().GetText("EffectShortDescription_BloodMage_BronzeSanguine");


        spriteNum = 47185;
        borderStyle = 72;


    }
}
