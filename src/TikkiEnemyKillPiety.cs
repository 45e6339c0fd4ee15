/*
 * Defines a Tikki Tooki approval piety effect that passes 5 to PietyEffectBase, with localized
 * short and codex texts and an icon.
 */
using UnityEngine;

public class TikkiEnemyKillPiety : PietyEffectBase
{
    public TikkiEnemyKillPiety()
        : base(5)
    {
        ShortDescription = TextManager.getTextManager().GetText("GodHappy_TikkiTooki_01");
        Description = TextManager.getTextManager().GetText("GodHappy_TikkiTooki_01_codex");
        spriteNum = 52304;
    }
}
