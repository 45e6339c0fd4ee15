/*
 * Piety change of +2 that DraculHandler logs when a non-undead enemy that gives experience dies.
 */
using UnityEngine;

public class DraculKillPlusPiety : PietyEffectBase
{
    public DraculKillPlusPiety()
        : base(2)
    {
        ShortDescription = TextManager.getTextManager().GetText("GodHappy_Dracul_01");
        Description = TextManager.getTextManager().GetText("GodHappy_Dracul_01_codex");
        spriteNum = 52253;
    }
}
