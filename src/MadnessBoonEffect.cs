/*
 * An applied effect that only sets a localized description and a sprite number, with no behaviour
 * defined here.
 */
using UnityEngine;

public class MadnessBoonEffect : AppliedEffect
{
    public MadnessBoonEffect(EffectManager _effectManager)
        : base(_effectManager)
    {
        Description = TextManager.getTextManager().GetText("EffectDescription_BoonMadness");
        spriteNum = 6155;
    }
}
