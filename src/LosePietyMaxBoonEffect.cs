/*
 * An applied effect that only sets localized full and short descriptions, a sprite number and a
 * border style. It defines no behaviour of its own.
 */
using UnityEngine;

public class LosePietyMaxBoonEffect : AppliedEffect 
{
    public LosePietyMaxBoonEffect(EffectManager _effectManager)
        : base(_effectManager)
    {
        Description = TextManager.getTextManager().GetText("EffectDescription_BoonLosePietyMax");
        ShortDescription = TextManager.getTextManager().GetText("EffectShortDescription_BoonLosePietyMax");
        spriteNum = 52303;
        borderStyle = 1;
    }
}
