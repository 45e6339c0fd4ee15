/*
 * An applied effect that only sets its localized description and a sprite number, with no
 * behaviour defined here.
 */
using UnityEngine;

public class LosePoisonImmunityBoonEffect : AppliedEffect 
{
    public LosePoisonImmunityBoonEffect(EffectManager _effectManager)
        : base(_effectManager)
    {
        Description = TextManager.getTextManager().GetText("EffectDescription_BoonLosePoisonImmunity");
        spriteNum = 6173;
    }
}
