/*
 * An applied effect that only sets a localized description and a sprite number, with no behaviour
 * defined here.
 */
using UnityEngine;

public class LoseLevelBoonEffect : AppliedEffect
{
    public LoseLevelBoonEffect(EffectManager _effectManager)
        : base(_effectManager)
    {
        Description = TextManager.getTextManager().GetText("EffectDescription_BoonLoseLevel");
        spriteNum = 6165;
    }
}
