/*
 * Boon effect describing a maximum health loss, 5 by default. Unlike the fixed-text variants, it
 * formats whatever amount it is given into its description.
 */
using System;

public class MaxHPLoseBoonEffect : AppliedEffect
{
    private int healthLoss;

    public MaxHPLoseBoonEffect(EffectManager _effectManager) : base(_effectManager)
    {
        healthLoss = 5;
        Description = String.Format(TextManager.getTextManager().GetText("EffectDescription_BoonMaxHPLoss"), healthLoss);
        spriteNum = 52224;
        borderStyle = 1;
    }

    public MaxHPLoseBoonEffect(EffectManager _effectManager, int _healthLoss) : base(_effectManager)
    {
        healthLoss = _healthLoss;
        Description = String.Format(TextManager.getTextManager().GetText("EffectDescription_BoonMaxHPLoss"), healthLoss);
        spriteNum = 52224;
        borderStyle = 1;
    }
}
