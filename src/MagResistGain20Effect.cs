/*
 * An applied effect that only sets a localized description and a sprite number, with no behaviour
 * defined here.
 */
using UnityEngine;

public class MagResistGain20Effect : AppliedEffect 
{
    public MagResistGain20Effect(EffectManager _effectManager)
        : base(_effectManager)
    {
        Description = TextManager.getTextManager().GetText("EffectDescription_BoonMagResistGain20");
        spriteNum = 6163;
    }
}
