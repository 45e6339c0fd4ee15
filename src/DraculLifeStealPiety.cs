/*
 * Piety change of +1 that DraculHandler logs for the first life steal from each enemy.
 */
using UnityEngine;

public class DraculLifeStealPiety : PietyEffectBase
{
    public DraculLifeStealPiety()
        : base(1)
    {
        ShortDescription = TextManager.getTextManager().GetText("GodHappy_Dracul_05");
        Description = TextManager.getTextManager().GetText("GodHappy_Dracul_05_codex");
        spriteNum = 47154;
    }
}
