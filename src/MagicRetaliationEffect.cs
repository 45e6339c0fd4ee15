using UnityEngine;

/// <summary>
/// Display-only effect with a description, short description and border style 1.
/// </summary>
public class MagicRetaliationEffect : AppliedEffect
{
    public MagicRetaliationEffect(EffectManager _effectManager)
        : base(_effectManager)
    {
        Description = TextManager.getTextManager().GetText("EffectDescription_MagicRetaliationEffect");
        ShortDescription = TextManager.getTextManager().GetText("EffectShortDescription_MagicRetaliationEffect");
        spriteNum = 47143;
        borderStyle = 1;
    }
}
