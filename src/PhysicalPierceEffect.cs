/*
 * Declares three physical-damage effects: a pierce effect holding a fixed percentage, a resistance
 * boon whose text depends on the sign of its percent, and a stacking resistance effect. The
 * resistance effect keeps an uncapped running total and a capped whole-number percentage for
 * display. It recomputes both, along with its texts, whenever another instance is combined into it
 * or split out of it.
 */
using UnityEngine;

//EFFECT-------------------------------------------

public class PhysicalPierceEffect : AppliedEffect
{
    public int piercePercent = 35;

    //---Constructor---
    public PhysicalPierceEffect(EffectManager _effectManager)
        : base(_effectManager)
    {
        Description = TextManager.getTextManager().GetText("EffectDescription_PhysicalPierceEffect");
        ShortDescription = TextManager.getTextManager().GetText("EffectShortDescription_PhysicalPierceEffect");
        spriteNum = 47152;
        borderStyle = 1;
    }
}
//BOON---------------------------------------------

public class PhysicalResistBoonEffect : AppliedEffect
{
    int percent;

    //---Constructors---
    public PhysicalResistBoonEffect(EffectManager _effectManager)
        : base(_effectManager)
    {
        // The default boon is +1 and always uses the increase text.
        percent = 1;
        Description = string.Format(TextManager.getTextManager().GetText("EffectDescription_BoonPhysicalResistIncrease"), percent);
        spriteNum = 47153;
        borderStyle = 1;
        CornerText = percent.ToString();
    }

    public PhysicalResistBoonEffect(EffectManager _effectManager, int _percent)
        : base(_effectManager)
    {
        percent = _percent;
        // Negative percents pick the decrease text with the absolute value, so -3 reads as a
        // decrease of 3, while CornerText keeps the sign and shows -3.
        if (percent >= 0)
        {
            Description = string.Format(TextManager.getTextManager().GetText("EffectDescription_BoonPhysicalResistIncrease"), percent);
        }
        else
        {
            Description = string.Format(TextManager.getTextManager().GetText("EffectDescription_BoonPhysicalResistDecrease"), Mathf.Abs(percent));
        }
        spriteNum = 47153;
        borderStyle = 1;
        CornerText = percent.ToString();
    }
}
//EFFECT--------------------------------------------

public class PhysicalResistEffect : AppliedEffect
{
    /// <summary>
    /// Raw sum of all stacked resistance, never clamped; resistancePercentage is this value
    /// truncated and capped.
    /// </summary>
    public float totalResistance;
    public int resistancePercentage;
    public int resistanceCap;

    //---Constructor---
    public PhysicalResistEffect(EffectManager _effectManager)
        : base(_effectManager)
    {
        // Default effect: 25 resistance under a 75 cap, shown as 25.
        totalResistance = 25;
        resistanceCap = 75;

        // Casting truncates toward zero, so 12.9 becomes 12, and the result is limited to the cap.
        resistancePercentage = (int)totalResistance;
        if (resistancePercentage > resistanceCap)
        {
            resistancePercentage = resistanceCap;
        }
        Description = string.Format(TextManager.getTextManager().GetText("EffectDescription_PhysicalResistEffect"), resistancePercentage, resistanceCap);
        ShortDescription = string.Format(TextManager.getTextManager().GetText("EffectShortDescription_PhysicalResistEffect"), resistancePercentage);
        // Only this constructor sets the codex texts.
        codexDescription = TextManager.getTextManager().GetText("EffectDescription_PhysicalResistEffect_codex");
        codexShortDescription = TextManager.getTextManager().GetText("EffectShortDescription_PhysicalResistEffect_codex");
        spriteNum = 47153;
        borderStyle = 1;
        CornerText = resistancePercentage.ToString();
    }

    /// <summary>
    /// Lets callers supply the resistance and an optional cap that defaults to 75.
    /// </summary>
    public PhysicalResistEffect(EffectManager _effectManager, float _resistance, int _resistanceCap = 75)
        : base(_effectManager)
    {
        totalResistance = _resistance;
        resistanceCap = _resistanceCap;

        resistancePercentage = (int)totalResistance;
        if (resistancePercentage > resistanceCap)
        {
            resistancePercentage = resistanceCap;
        }
        Description = string.Format(TextManager.getTextManager().GetText("EffectDescription_PhysicalResistEffect"), resistancePercentage, resistanceCap);
        ShortDescription = string.Format(TextManager.getTextManager().GetText("EffectShortDescription_PhysicalResistEffect"), resistancePercentage);
        spriteNum = 47153;
        borderStyle = 1;
        CornerText = resistancePercentage.ToString();
    }

    //---Public Functions---
    public override void CombineEffect(AppliedEffect _effect)
    {
        // Totals add while the cap becomes the lower of the two: 60 with cap 75 plus 30 with cap
        // 50 gives a total of 90, capped to 50.
        totalResistance += ((PhysicalResistEffect)_effect).totalResistance;
        resistanceCap = Mathf.Min(resistanceCap, ((PhysicalResistEffect)_effect).resistanceCap);

        resistancePercentage = (int)totalResistance;
        if (resistancePercentage > resistanceCap)
        {
            resistancePercentage = resistanceCap;
        }
        Description = string.Format(TextManager.getTextManager().GetText("EffectDescription_PhysicalResistEffect"), resistancePercentage, resistanceCap);
        ShortDescription = string.Format(TextManager.getTextManager().GetText("EffectShortDescription_PhysicalResistEffect"), resistancePercentage);
        CornerText = resistancePercentage.ToString();
    }

    public override void SplitEffect(AppliedEffect _effect)
    {
        totalResistance -= ((PhysicalResistEffect)_effect).totalResistance;
        // The cap is again the minimum, so splitting never raises it: after removing that cap-50
        // part the cap stays 50 and the remaining 60 shows as 50.
        resistanceCap = Mathf.Min(resistanceCap, ((PhysicalResistEffect)_effect).resistanceCap);

        resistancePercentage = (int)totalResistance;
        if (resistancePercentage > resistanceCap)
        {
            resistancePercentage = resistanceCap;
        }
        Description = string.Format(TextManager.getTextManager().GetText("EffectDescription_PhysicalResistEffect"), resistancePercentage, resistanceCap);
        ShortDescription = string.Format(TextManager.getTextManager().GetText("EffectShortDescription_PhysicalResistEffect"), resistancePercentage);
        CornerText = resistancePercentage.ToString();

        // Once the stacked total drops to zero or below, the effect removes itself.
        if (totalResistance <= 0)
        {
            Remove();
        }
    }
}
