/*
 * Boon effect that only describes a maximum health gain. The gain is 5 unless another amount is
 * given, and it is formatted into the text.
 */
using System;

public class MaxHPGainBoonEffect : AppliedEffect
{
    private int healthGain;

    public MaxHPGainBoonEffect(EffectManager _effectManager) : base(_effectManager)
    {
        healthGain = 5;
        UpdateDescription();
        spriteNum = 52224;
        borderStyle = 1;
    }

    public MaxHPGainBoonEffect(EffectManager _effectManager, int _healthGain) : base(_effectManager)
    {
        healthGain = _healthGain;
        UpdateDescription();
        spriteNum = 52224;
        borderStyle = 1;
    }

    private void UpdateDescription()
    {
        // The amount fills the first format slot of the text entry.
        Description = String.Format(TextManager.getTextManager().GetText("EffectDescription_BoonMaxHPGain"), healthGain);
    }
}
