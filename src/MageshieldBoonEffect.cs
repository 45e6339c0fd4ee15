/*
 * An applied effect that only sets a localized description and a sprite number, with no behaviour
 * defined here.
 */
using UnityEngine;

public class MageshieldBoonEffect : AppliedEffect 
{
    public MageshieldBoonEffect(EffectManager _effectManager)
        : base(_effectManager)
    {
        Description = TextManager.getTextManager().GetText("EffectDescription_BoonMageshield");
        spriteNum = 6167;
    }
}
