/*
 * An applied effect with localized long and short descriptions, a sprite and a border style; its
 * Apply and Remove overrides only call the base versions.
 */
using System.Collections.Generic;

public class StoneFormEffect : AppliedEffect
{
    public StoneFormEffect(EffectManager _effectManager)
        : base(_effectManager)
    {
        Description = TextManager.getTextManager().GetText("EffectDescription_StoneFormEffect");
        ShortDescription = TextManager.getTextManager().GetText("EffectShortDescription_StoneFormEffect");
        spriteNum = 0xB840;
        borderStyle = 1;
    }

    public override void Apply()
    {
        base.Apply();
    }

    public override void Remove()
    {
        base.Remove();
    }
}
