/*
 * An applied effect that only sets a localized description, a sprite number and a border style,
 * with no behaviour here.
 */
using UnityEngine;

public class LoseManaPotionBoonEffect : AppliedEffect
{
    public LoseManaPotionBoonEffect(EffectManager _effectManager)
        : base(_effectManager)
    {
        Description = TextManager.getTextManager().GetText("EffectDescription_BoonLoseManaPotion");
        spriteNum = 52323;
        borderStyle = 130;
    }
}
