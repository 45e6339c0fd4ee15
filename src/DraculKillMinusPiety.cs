/*
 * Piety change of -5 that DraculHandler logs when an undead enemy dies.
 */
using UnityEngine;

public class DraculKillMinusPiety : PietyEffectBase
{
    public DraculKillMinusPiety()
        : base(-5)
    {
        ShortDescription = TextManager.getTextManager().GetText("GodAngry_Dracul_01");
        Description = TextManager.getTextManager().GetText("GodAngry_Dracul_01_codex");
        spriteNum = 52256;
    }
}
