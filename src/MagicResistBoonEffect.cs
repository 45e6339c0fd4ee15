/*
 * A display-only boon effect for a magic resistance change, shown through a description, a sprite,
 * a border and the signed percent as corner text. Its two constructors differ in the percent they
 * use and in how the description is chosen.
 */
using UnityEngine;

public class MagicResistBoonEffect : AppliedEffect
{
    private int percent;

    public MagicResistBoonEffect(EffectManager _effectManager)
        : base (_effectManager)
    {
        // Without an argument the percent defaults to 1 and the increase text is used.
        percent = 1;
        Description = string.Format(TextManager.getTextManager().GetText("EffectDescription_BoonMagicResistIncrease"), percent);
        spriteNum = 47113;
        borderStyle = 1;
        CornerText = percent.ToString();
    }

    public MagicResistBoonEffect(EffectManager _effectManager, int _percent)
        : base(_effectManager)
    {
        percent = _percent;

        // A negative percent selects the decrease text and fills it with the absolute value, so -3
        // shows 3 there while the corner text still reads "-3". Zero counts as an increase.
        if (percent >= 0)
        {
            Description = string.Format(TextManager.getTextManager().GetText("EffectDescription_BoonMagicResistIncrease"), percent);
        }
        else
        {
            Description = string.Format(TextManager.getTextManager().GetText("EffectDescription_BoonMagicResistDecrease"), Mathf.Abs(percent));
        }
        spriteNum = 47113;
        borderStyle = 1;
        CornerText = percent.ToString();
    }
}
