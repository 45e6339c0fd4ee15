/*
 * Boon effect describing a maximum mana change, 1 by default, along with its sprite and border.
 */
using System;

public class MaxMPBoonEffect : AppliedEffect
{
    private int manaGain;

    public MaxMPBoonEffect(EffectManager _effectManager) : base(_effectManager)
    {
        manaGain = 1;
        UpdateDescription();
    }

    public MaxMPBoonEffect(EffectManager _effectManager, int _manaGain) : base(_effectManager)
    {
        manaGain = _manaGain;
        UpdateDescription();
    }

    private void UpdateDescription()
    {
        // Zero and above use the gain text, and negative values use the loss text. The value is
        // passed with its sign, so -2 appears as "-2".
        if (manaGain >= 0)
            Description = String.Format(TextManager.getTextManager().GetText("EffectDescription_BoonMaxMPGain"), manaGain);
        else
            Description = String.Format(TextManager.getTextManager().GetText("EffectDescription_BoonMaxMPLose"), manaGain);

        spriteNum = 52225;
        borderStyle = 1;
    }
}
