/*
 * A life steal effect that holds a fractional ratio and keeps its localized texts in step with it.
 * Both constructors set the same texts, sprite and border style: one takes the ratio as an
 * argument and the other uses a fixed 0.4. Apply and CombineEffect rebuild the description and
 * short description whenever the ratio may have changed. The codex texts never change. The
 * percentage shown is the ratio times 100, floored.
 */
using UnityEngine;

public class LifeStealEffect : AppliedEffect
{
    /// <summary>
    /// This is a fraction, not a percentage: 0.4 is shown as 40.
    /// </summary>
    public float lifeStealRatio;

    public LifeStealEffect(EffectManager _effectManager, float _lifeStealRatio)
        : base(_effectManager)
    {
        lifeStealRatio = _lifeStealRatio;

        // Flooring drops the fractional percent, so a ratio of 0.255 gives 25.5 and shows as 25.
        Description = string.Format(TextManager.getTextManager().GetText("EffectDescription_LifeStealEffect"), (int)Mathf.Floor(lifeStealRatio * 100));
        ShortDescription = string.Format(TextManager.getTextManager().GetText("EffectShortDescription_LifeStealEffect"), (int)Mathf.Floor(lifeStealRatio * 100));
        codexDescription = TextManager.getTextManager().GetText("EffectDescription_LifeStealEffect_codex");
        codexShortDescription = TextManager.getTextManager().GetText("EffectShortDescription_LifeStealEffect_codex");

        spriteNum = 47110;
        borderStyle = 1;
    }

    public LifeStealEffect(EffectManager _effectManager)
        : base(_effectManager)
    {
        // This is the default ratio when none is passed, and it is shown as 40 percent.
        lifeStealRatio = 0.4f;
        Description = string.Format(TextManager.getTextManager().GetText("EffectDescription_LifeStealEffect"), (int)Mathf.Floor(lifeStealRatio * 100));
        ShortDescription = string.Format(TextManager.getTextManager().GetText("EffectShortDescription_LifeStealEffect"), (int)Mathf.Floor(lifeStealRatio * 100));
        codexDescription = TextManager.getTextManager().GetText("EffectDescription_LifeStealEffect_codex");
        codexShortDescription = TextManager.getTextManager().GetText("EffectShortDescription_LifeStealEffect_codex");

        spriteNum = 47110;
        borderStyle = 1;
    }

    public override void Apply()
    {
        base.Apply();

        // The texts are rebuilt after base.Apply, so the player sees whatever lifeStealRatio holds
        // at that point.
        Description = string.Format(TextManager.getTextManager().GetText("EffectDescription_LifeStealEffect"), (int)Mathf.Floor(lifeStealRatio * 100));
        ShortDescription = string.Format(TextManager.getTextManager().GetText("EffectShortDescription_LifeStealEffect"), (int)Mathf.Floor(lifeStealRatio * 100));
    }

    public override void CombineEffect(AppliedEffect _effect)
    {
        // Stacking adds the two ratios, so 0.4 combined with 0.4 gives 0.8 and the text shows 80.
        // The cast throws InvalidCastException if a different effect type is passed.
        lifeStealRatio += ((LifeStealEffect)_effect).lifeStealRatio;

        Description = string.Format(TextManager.getTextManager().GetText("EffectDescription_LifeStealEffect"), (int)Mathf.Floor(lifeStealRatio * 100));
        ShortDescription = string.Format(TextManager.getTextManager().GetText("EffectShortDescription_LifeStealEffect"), (int)Mathf.Floor(lifeStealRatio * 100));
    }
}
