/*
 * An applied effect that only sets its localized description text and a sprite number, adding no
 * behaviour of its own.
 */
using UnityEngine;

public class LoseDeathProtectionBoonEffect : AppliedEffect
{
    public LoseDeathProtectionBoonEffect(EffectManager _effectManager)
        : base(_effectManager)
    {
        Description = TextManager.getTextManager().GetText("EffectDescription_BoonLoseDeathProtect");
        spriteNum = 6153;
    }
}
