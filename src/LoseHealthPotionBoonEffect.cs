/*
 * An applied effect that only sets a localized description, a sprite number and a border style,
 * with no behaviour defined here.
 */
using UnityEngine;

public class LoseHealthPotionBoonEffect : AppliedEffect 
{
    public LoseHealthPotionBoonEffect(EffectManager _effectManager)
        : base(_effectManager)
    {
        Description = TextManager.getTextManager().GetText("EffectDescription_BoonLoseHealthPotion");
        spriteNum = 52322;
        borderStyle = 130;
    }
}
