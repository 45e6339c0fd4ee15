/*
 * An applied effect that only carries a localized description and a sprite number, with no
 * behaviour defined here.
 */
using UnityEngine;

public class LoseDodgeBoonEffect : AppliedEffect 
{
    public LoseDodgeBoonEffect(EffectManager _effectManager)
        : base(_effectManager)
    {
        Description = TextManager.getTextManager().GetText("EffectDescription_BoonLoseDodge");
        spriteNum = 6155;
    }
}
