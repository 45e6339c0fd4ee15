/*
 * Defines a Tikki Tooki approval piety effect that passes 1 to PietyEffectBase, with localized
 * short and codex texts and an icon.
 */
using UnityEngine;

public class TikkiPoisonPiety : PietyEffectBase
{
    public TikkiPoisonPiety()
        : base(1)
    {
        ShortDescription = TextManager.getTextManager().GetText("GodHappy_TikkiTooki_04");
        Description = TextManager.getTextManager().GetText("GodHappy_TikkiTooki_04_codex");
        spriteNum = 47158;
    }
}
