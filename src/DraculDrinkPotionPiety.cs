/*
 * Piety change of -5 that DraculHandler logs when the player quaffs a health potion.
 */
using UnityEngine;

public class DraculDrinkPotionPiety : PietyEffectBase
{
    public DraculDrinkPotionPiety()
        : base(-5)
    {
        ShortDescription = TextManager.getTextManager().GetText("GodAngry_Dracul_03");
        Description = TextManager.getTextManager().GetText("GodAngry_Dracul_03_codex");
        spriteNum = 52257;
    }
}
