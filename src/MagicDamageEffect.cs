/*
 * An applied effect that sets localized full and short descriptions and a border style, and picks
 * its sprite by what kind of entity it affects.
 */
using UnityEngine;

public class MagicDamageEffect : AppliedEffect
{
    public MagicDamageEffect(EffectManager _effectManager)
        : base(_effectManager)
    {
        Description = TextManager.getTextManager().GetText("EffectDescription_MagicDamageEffect");
        ShortDescription = TextManager.getTextManager().GetText("EffectShortDescription_MagicDamageEffect");
        spriteNum = 47111;
        // The effect shows a different sprite number when its manager affects an enemy.
        if (_effectManager.AffectedEntity == Affects.Enemy)
        {
            spriteNum = 47112;
        }
        borderStyle = 1;
    }
}
