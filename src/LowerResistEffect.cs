/*
 * Tracks a stacked resistance reduction as a float total and shows its whole-number part in both
 * formatted descriptions. Combining another instance adds its total, and splitting one off
 * subtracts it. After a split, the effect removes itself once the total reaches zero or below.
 */
using UnityEngine;

public class LowerResistEffect : AppliedEffect
{
    public float totalResistance;
    public int resistancePercentage;

    public LowerResistEffect(EffectManager _effectManager, float _resistance)
        : base(_effectManager)
    {
        totalResistance = _resistance;
        // The cast truncates toward zero, so a total of 12.7 is shown as 12.
        resistancePercentage = (int)totalResistance;

        Description = string.Format(TextManager.getTextManager().GetText("EffectDescription_LowerResistEffect"), resistancePercentage);
        ShortDescription = string.Format(TextManager.getTextManager().GetText("EffectShortDescription_LowerResistEffect"), resistancePercentage);
        spriteNum = 6177;
    }

    public override void CombineEffect(AppliedEffect _effect)
    {
        // The added effect is cast to LowerResistEffect, so only that type may be combined
        // here, or the cast throws InvalidCastException.
        totalResistance += ((LowerResistEffect)_effect).totalResistance;
        // For example, 10 combined with 5 gives a total of 15, and both descriptions are rebuilt
        // with 15.
        resistancePercentage = (int)totalResistance;

        Description = string.Format(TextManager.getTextManager().GetText("EffectDescription_LowerResistEffect"), resistancePercentage);
        ShortDescription = string.Format(TextManager.getTextManager().GetText("EffectShortDescription_LowerResistEffect"), resistancePercentage);
    }

    public override void SplitEffect(AppliedEffect _effect)
    {
        // Splitting 15 off a total of 15 leaves 0; the text is rebuilt and then Remove runs
        // because the total is no longer above zero.
        totalResistance -= ((LowerResistEffect)_effect).totalResistance;
        resistancePercentage = (int)totalResistance;

        Description = string.Format(TextManager.getTextManager().GetText("EffectDescription_LowerResistEffect"), resistancePercentage);
        ShortDescription = string.Format(TextManager.getTextManager().GetText("EffectShortDescription_LowerResistEffect"), resistancePercentage);
        if (totalResistance <= 0)
        {
            Remove();
        }
    }
}
