/*
 * Shows a boon's gold change. A zero or positive amount uses the gain text and one sprite. A
 * negative amount uses the lose text with its absolute value and another sprite, so -15 reads as a
 * loss of 15.
 */
using System;
using UnityEngine;

public class GoldBoonEffect : AppliedEffect
{

    private int amount;

    public GoldBoonEffect(EffectManager _effectManager)
        : base(_effectManager)
    {
        // The one-argument form always shows a gain of 1.
        amount = 1;
        Description = String.Format(TextManager.getTextManager().GetText("EffectDescription_BoonGoldGain"), amount);
        spriteNum = 52228;
        borderStyle = 1;
    }

    public GoldBoonEffect(EffectManager _effectManager, int _amount)
       : base(_effectManager)
    {
        amount = _amount;
        if (amount >= 0)
        {
            Description = String.Format(TextManager.getTextManager().GetText("EffectDescription_BoonGoldGain"), amount);
            spriteNum = 52228;
            borderStyle = 1;
        }
        else
        {
            Description = String.Format(TextManager.getTextManager().GetText("EffectDescription_BoonGoldLose"), Mathf.Abs(amount));
            spriteNum = 52307;
            borderStyle = 1;
        }
    }

}
