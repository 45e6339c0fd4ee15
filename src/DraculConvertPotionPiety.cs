/*
 * Piety change of +5 that DraculHandler logs when the player converts a HealthPotionItem.
 */
using UnityEngine;

public class DraculConvertPotionPiety : PietyEffectBase
{
    public DraculConvertPotionPiety()
        : base(5)
    {
        ShortDescription = TextManager.getTextManager().GetText("GodHappy_Dracul_03");
        Description = TextManager.getTextManager().GetText("GodHappy_Dracul_03_codex");
        spriteNum = 52254;
    }
}
