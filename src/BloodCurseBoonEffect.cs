/*
 * Boon effect that carries only its short and long descriptions, sprite number and border style,
 * with no Apply or Remove logic.
 */
using UnityEngine;

public class BloodCurseBoonEffect : AppliedEffect
{
    public BloodCurseBoonEffect( EffectManager _effectManager ) : base (_effectManager)
    {
        ShortDescription = TextManager.getTextManager().GetText("EffectShortDescription_BoonBloodCurse");
        Description = TextManager.getTextManager().GetText("EffectDescription_BoonBloodCurse");
        spriteNum = 52250; 
        borderStyle = 1;
    }
}
