/*
 * Piety effect for drinking from a blood pool; the caller supplies the amount, and DraculHandler
 * passes poolPiety with a floor of 1.
 */
using UnityEngine;

public class DraculDrinkBloodPiety : PietyEffectBase
{
    public DraculDrinkBloodPiety(int _pietyNum) : base(_pietyNum)
    {
        ShortDescription = TextManager.getTextManager().GetText("GodHappy_Dracul_04");
        Description = TextManager.getTextManager().GetText("GodHappy_Dracul_04_codex");
        spriteNum = 47164;
    }
}
