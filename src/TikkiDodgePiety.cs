/*
 * Defines a Tikki Tooki approval piety effect that passes 3 to PietyEffectBase, with localized
 * short and codex texts and an icon.
 */
using UnityEngine;

public class TikkiDodgePiety : PietyEffectBase
{
    public TikkiDodgePiety()
        : base(3)
    {
        ShortDescription = TextManager.getTextManager().GetText("GodHappy_TikkiTooki_02");
        Description = TextManager.getTextManager().GetText("GodHappy_TikkiTooki_02_codex");
        spriteNum = 47118;
    }
}
