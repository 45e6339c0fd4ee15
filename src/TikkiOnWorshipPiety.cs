/*
 * Defines the Tikki Tooki on-worship piety effect. Unlike the other Tikki piety effects, its
 * amount comes from the caller and goes straight to PietyEffectBase.
 */
using UnityEngine;

public class TikkiOnWorshipPiety : PietyEffectBase
{
    public TikkiOnWorshipPiety(int _pietyNum)
        : base(_pietyNum)
    {
        ShortDescription = TextManager.getTextManager().GetText("GodOnWorship_TikkiTooki");
        Description = TextManager.getTextManager().GetText("GodOnWorship_TikkiTooki_codex");
        spriteNum = 52238;
    }
}
