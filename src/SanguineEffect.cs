/*
 * Status effect that holds a blood fraction and shows it as a whole percent in its description and
 * corner text. Stacking another instance adds the fractions together.
 */
using UnityEngine;

public class SanguineEffect : AppliedEffect
{
    /// <summary>
    /// A fraction, not a percent: 0.05 is shown as 5 after multiplying by 100 and flooring.
    /// </summary>
    public float bloodPercent;
    public SanguineEffect(EffectManager _effectManager) : base(_effectManager)
    {
        bloodPercent = 0.05f;
        Description = string.Format(TextManager.getTextManager().GetText("EffectDescription_SanguineEffect"), Mathf.FloorToInt(bloodPercent * 100));
        ShortDescription = TextManager.getTextManager().GetText("EffectShortDescription_SanguineEffect");

        codexDescription = TextManager.getTextManager().GetText("EffectDescription_SanguineEffect_codex");
        codexShortDescription = TextManager.getTextManager().GetText("EffectShortDescription_SanguineEffect_codex");

        spriteNum = 47164;
        borderStyle = 1;
    }

    /// <summary>
    /// Unlike the default constructor, this one sets no codex texts.
    /// </summary>
    public SanguineEffect(EffectManager _effectManager, float _bloodPercent) : base(_effectManager)
    {
        bloodPercent = _bloodPercent;
        Description = string.Format(TextManager.getTextManager().GetText("EffectDescription_SanguineEffect"), Mathf.FloorToInt(bloodPercent * 100));
        ShortDescription = TextManager.getTextManager().GetText("EffectShortDescription_SanguineEffect");

        spriteNum = 47164;
        borderStyle = 1;
    }

    public override void Apply()
    {
        base.Apply();
        // Rebuilt on apply so the corner number matches the current bloodPercent.
        Description = string.Format(TextManager.getTextManager().GetText("EffectDescription_SanguineEffect"), Mathf.FloorToInt(bloodPercent * 100));
        CornerText = Mathf.FloorToInt(bloodPercent * 100) + string.Empty;
    }

    public override void CombineEffect(AppliedEffect _effect)
    {
        // The other effect must be a SanguineEffect for the cast. For example, 0.05 plus 0.05 is
        // shown as 10.
        this.bloodPercent += ((SanguineEffect)_effect).bloodPercent;

        Description = string.Format(TextManager.getTextManager().GetText("EffectDescription_SanguineEffect"), Mathf.FloorToInt(bloodPercent * 100));
        CornerText = Mathf.FloorToInt(bloodPercent * 100) + string.Empty;
    }
}
