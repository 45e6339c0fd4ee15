/*
 * Defines a Tikki Tooki anger piety effect that passes -3 to PietyEffectBase, with localized short
 * and codex texts and an icon.
 */
using UnityEngine;

public class TikkiDamagePiety : PietyEffectBase
{
    public TikkiDamagePiety()
        : base(-3)
    {
        ShortDescription = TextManager.getTextManager().GetText("GodAngry_TikkiTooki_02");
        Description = TextManager.getTextManager().GetText("GodAngry_TikkiTooki_02_codex");
        spriteNum = 52306;
    }
}
