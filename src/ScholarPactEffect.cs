/*
 * Applied effect whose long and short descriptions are looked up by text key, drawn with a fixed
 * sprite number and border style.
 */
using UnityEngine;

public class ScholarPactEffect : AppliedEffect
{
    public ScholarPactEffect(EffectManager _effectManager)
        :base(_effectManager)
    {
        Description = TextManager.getTextManager().GetText("EffectDescription_ScholarPact");
        ShortDescription = TextManager.getTextManager().GetText("EffectShortDescription_ScholarPact");
        spriteNum = 52298;
        borderStyle = 1;
    }
}
