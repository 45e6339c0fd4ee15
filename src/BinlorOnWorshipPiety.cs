/*
 * Piety effect whose amount the caller supplies; on worship this is a tenth of the root grid's
 * revealed tiles. It uses Binlor's on-worship texts and sets no border style.
 */
using UnityEngine;


public class BinlorOnWorshipPiety : PietyEffectBase
{
    public BinlorOnWorshipPiety(int _pietyNum) : base(_pietyNum)
    {
        ShortDescription = TextManager.getTextManager().GetText("GodOnWorship_Binlor");
        Description = TextManager.getTextManager().GetText("GodOnWorship_Binlor_codex");
        spriteNum = 52230;
    }
}
