/*
 * Holds a stacked magic resistance as a float total with a cap, and displays the truncated total
 * limited to that cap. The displayed value appears in the descriptions and the corner text.
 * Combining adds another instance's total, and splitting subtracts one. Both keep the lower of the
 * two caps, so the cap can only fall. After a split the effect removes itself once the total
 * reaches zero or below.
 */
using UnityEngine;

public class MagicResistEffect : AppliedEffect
{
    public float totalResistance;
    public int resistancePercentage;
    public int resistanceCap;

    public MagicResistEffect(EffectManager _effectManager)
        : base(_effectManager)
    {
        // The default instance starts at 25 with a cap of 75, so it shows 25. Only this
        // constructor sets the codex descriptions.
        totalResistance = 25;
        resistanceCap = 75;
        resistancePercentage = (int)totalResistance;
        // Only the upper limit is applied here; the displayed value is not clamped from below.
        if (resistancePercentage > resistanceCap)
        {
            resistancePercentage = resistanceCap;
        }

        Description = string.Format(TextManager.getTextManager().GetText("EffectDescription_MagicResistEffect"), resistancePercentage, resistanceCap);
        ShortDescription = string.Format(TextManager.getTextManager().GetText("EffectShortDescription_MagicResistEffect"), resistancePercentage);
        codexDescription = TextManager.getTextManager().GetText("EffectDescription_MagicResistEffect_codex");
        codexShortDescription = TextManager.getTextManager().GetText("EffectShortDescription_MagicResistEffect_codex");
        spriteNum = 47113;
        borderStyle = 1;

        CornerText = resistancePercentage.ToString();
    }

    /// <summary>
    /// For example, a resistance of 90.5 with a cap of 80 truncates to 90 and then shows 80.
    /// </summary>
    public MagicResistEffect(EffectManager _effectManager, float _resistance, int _resistanceCap)
        : base(_effectManager)
    {
        totalResistance = _resistance;
        resistanceCap = _resistanceCap;
        resistancePercentage = (int)totalResistance;
        if (resistancePercentage > resistanceCap)
        {
            resistancePercentage = resistanceCap;
        }

        Description = string.Format(TextManager.getTextManager().GetText("EffectDescription_MagicResistEffect"), resistancePercentage, resistanceCap);
        ShortDescription = string.Format(TextManager.getTextManager().GetText("EffectShortDescription_MagicResistEffect"), resistancePercentage);
        spriteNum = 47113;
        borderStyle = 1;
        CornerText = resistancePercentage.ToString();
    }

    public override void CombineEffect(AppliedEffect _effect)
    {
        totalResistance += ((MagicResistEffect)_effect).totalResistance;
        // Example: 25 capped at 75 combined with 30 capped at 50 gives a total of 55 and a cap of
        // 50, so the display shows 50.
        resistanceCap = Mathf.Min(resistanceCap, ((MagicResistEffect)_effect).resistanceCap);
        resistancePercentage = (int)totalResistance;
        if (resistancePercentage > resistanceCap)
        {
            resistancePercentage = resistanceCap;
        }

        Description = string.Format(TextManager.getTextManager().GetText("EffectDescription_MagicResistEffect"), resistancePercentage, resistanceCap);
        ShortDescription = string.Format(TextManager.getTextManager().GetText("EffectShortDescription_MagicResistEffect"), resistancePercentage);
        CornerText = resistancePercentage.ToString();
    }

    public override void SplitEffect(AppliedEffect _effect)
    {
        totalResistance -= ((MagicResistEffect)_effect).totalResistance;
        // Splitting still keeps the lower cap. Taking 30 capped at 50 off the total of 55 leaves
        // 25, while the cap stays 50 instead of going back to 75.
        resistanceCap = Mathf.Min(resistanceCap, ((MagicResistEffect)_effect).resistanceCap);
        resistancePercentage = (int)totalResistance;
        if (resistancePercentage > resistanceCap)
        {
            resistancePercentage = resistanceCap;
        }

        Description = string.Format(TextManager.getTextManager().GetText("EffectDescription_MagicResistEffect"), resistancePercentage, resistanceCap);
        ShortDescription = string.Format(TextManager.getTextManager().GetText("EffectShortDescription_MagicResistEffect"), resistancePercentage);
        CornerText = resistancePercentage.ToString();

        // Removal happens after the text is rebuilt, once the total is zero or less.
        if (totalResistance <= 0)
        {
            Remove();
        }
    }
}
