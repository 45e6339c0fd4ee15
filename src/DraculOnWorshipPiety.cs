/*
 * Piety effect logged on worship; DraculHandler gives 2 for each non-undead XP death that has been
 * processed.
 */
using UnityEngine;

public class DraculOnWorshipPiety : PietyEffectBase
{
    public DraculOnWorshipPiety(int _pietyNum) : base(_pietyNum)
    {
        ShortDescription = TextManager.getTextManager().GetText("GodOnWorship_Dracul");
        Description = TextManager.getTextManager().GetText("GodOnWorship_Dracul_codex");
        spriteNum = 52231;
    }
}
