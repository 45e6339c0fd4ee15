/*
 * An applied effect that only sets a localized description and a sprite number, with no behaviour
 * defined here.
 */
using UnityEngine;

public class LoseFirstStrikeBoonEffect : AppliedEffect
{
    public LoseFirstStrikeBoonEffect(EffectManager _effectManager)
        : base(_effectManager)
    {
        Description = TextManager.getTextManager().GetText("EffectDescription_BoonLoseFirstStrike");
        spriteNum = 6157;
    }
}
