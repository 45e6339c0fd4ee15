/*
 * An applied effect that only sets a localized description and a sprite number, with no behaviour
 * defined here.
 */
using UnityEngine;

public class LoseManaBoonEffect : AppliedEffect
{
    public LoseManaBoonEffect(EffectManager _effectManager)
        : base(_effectManager)
    {
        Description = TextManager.getTextManager().GetText("EffectDescription_BoonLoseMana");
        spriteNum = 6165;
    }
}
