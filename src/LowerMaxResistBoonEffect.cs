/*
 * An applied effect that only sets a localized description, a sprite number and a border style,
 * with no behaviour here.
 */
using UnityEngine;

public class LowerMaxResistBoonEffect : AppliedEffect 
{
    public LowerMaxResistBoonEffect(EffectManager _effectManager)
        : base(_effectManager)
    {
        Description = TextManager.getTextManager().GetText("EffectDescription_BoonLowerMaxResist");
        spriteNum = 52326;
        borderStyle = 1;
    }
}
