/*
 * An applied effect that only sets a localized description and a sprite number, with no behaviour
 * defined here.
 */
using UnityEngine;

public class LosePietyBoonEffect : AppliedEffect 
{
    public LosePietyBoonEffect(EffectManager _effectManager)
        : base(_effectManager)
    {
        Description = TextManager.getTextManager().GetText("EffectDescription_BoonLosePiety");
        spriteNum = 6165;
    }
}
