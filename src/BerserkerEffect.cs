/*
 * An applied effect that holds berserkPercentage and shows it in its description texts as a
 * whole-number percent. Both constructors format the texts, and Apply formats them again after the
 * base call. CombineEffect adds another BerserkerEffect's percentage onto this one before
 * reformatting, so stacked effects show the summed value.
 */
using System;
using UnityEngine;

public class BerserkerEffect : AppliedEffect
{
    /// <summary>
    /// This is a fraction, shown as floor(value * 100). For example, 0.5 displays as 50 and 0.333
    /// displays as 33.
    /// </summary>
    public float berserkPercentage;

    public BerserkerEffect(EffectManager _effectManager): base(_effectManager)
    {
        berserkPercentage = 0.5f;

        // Only the one-argument constructor sets the codex texts, and it uses a fixed percentage
        // of 0.5.
        Description = String.Format(TextManager.getTextManager().GetText("EffectDescription_BerserkerEffect"), (int)Mathf.Floor(berserkPercentage * 100));
        ShortDescription = String.Format(TextManager.getTextManager().GetText("EffectShortDescription_BerserkerEffect"), (int)Mathf.Floor(berserkPercentage * 100));
        codexDescription = TextManager.getTextManager().GetText("EffectDescription_BerserkerEffect_codex");
        codexShortDescription = TextManager.getTextManager().GetText("EffectShortDescription_BerserkerEffect_codex");
        spriteNum = 47140;

        borderStyle = 1;
    }

    public BerserkerEffect(EffectManager _effectManager, float _berserkPercentage) : base(_effectManager)
    {
        berserkPercentage = _berserkPercentage;

        Description = String.Format(TextManager.getTextManager().GetText("EffectDescription_BerserkerEffect"), (int)Mathf.Floor(berserkPercentage * 100));
        ShortDescription = String.Format(TextManager.getTextManager().GetText("EffectShortDescription_BerserkerEffect"), (int)Mathf.Floor(berserkPercentage * 100));
        spriteNum = 47140;

        borderStyle = 1;
    }

    public override void Apply()
    {
        base.Apply();

        // Formatting again here makes the texts match the current berserkPercentage at the moment
        // the effect is applied.
        Description = String.Format(TextManager.getTextManager().GetText("EffectDescription_BerserkerEffect"), (int)Mathf.Floor(berserkPercentage * 100));
        ShortDescription = String.Format(TextManager.getTextManager().GetText("EffectShortDescription_BerserkerEffect"), (int)Mathf.Floor(berserkPercentage * 100));
    }

    public override void CombineEffect(AppliedEffect _effect)
    {
        // The cast throws InvalidCastException if a different effect type is passed in. For
        // example, two 0.5 effects combine into 1.0, which is shown as 100.
        berserkPercentage += ((BerserkerEffect)_effect).berserkPercentage;

        Description = String.Format(TextManager.getTextManager().GetText("EffectDescription_BerserkerEffect"), (int)Mathf.Floor(berserkPercentage * 100));
        ShortDescription = String.Format(TextManager.getTextManager().GetText("EffectShortDescription_BerserkerEffect"), (int)Mathf.Floor(berserkPercentage * 100));
    }
}
