/*
 * Defines a Tikki Tooki anger piety effect that passes -10 to PietyEffectBase, with localized
 * short and codex texts and an icon.
 */
using UnityEngine;

public class TikkiProtectionPiety : PietyEffectBase
{
    public TikkiProtectionPiety()
        : base(-10)
    {
        ShortDescription = TextManager.getTextManager().GetText("GodAngry_TikkiTooki_01");
        Description = TextManager.getTextManager().GetText("GodAngry_TikkiTooki_01_codex");
        spriteNum = 47116;
    }
}
