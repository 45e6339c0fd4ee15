/*
 * Boon effect that only holds a mana percentage and shows it in its description; the percentage is
 * 5 when none is given.
 */
using System;

public class ManaRestoreBoonEffect : AppliedEffect
{
    private int manaPercent;

    public ManaRestoreBoonEffect(EffectManager _effectManager) : base(_effectManager)
    {
        manaPercent = 5;
        UpdateDescription();
        spriteNum = 52325;
        borderStyle = 1;
    }

    public ManaRestoreBoonEffect(EffectManager _effectManager, int _manaPercent) : base(_effectManager)
    {
        manaPercent = _manaPercent;
        UpdateDescription();
        spriteNum = 52325;
        borderStyle = 1;
    }

    private void UpdateDescription()
    {
        // The text entry is a format string, and manaPercent fills its first slot.
        Description = String.Format(TextManager.getTextManager().GetText("EffectDescription_BoonManaRestore"), manaPercent);
    }
}
