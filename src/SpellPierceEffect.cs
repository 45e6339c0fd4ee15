/*
 * Applied effect whose constructor loads its long and short descriptions from the text manager and
 * sets its sprite number.
 */
using UnityEngine;

public class SpellPierceEffect : AppliedEffect
{
    public SpellPierceEffect(EffectManager _effectManager)
        : base(_effectManager)
    {
        Description = TextManager.getTextManager().GetText("EffectDescription_SpellPierceEffect");
        ShortDescription = TextManager.getTextManager().GetText("EffectShortDescription_SpellPierceEffect");
        spriteNum = 6164;
    }
}
