/*
 * Piety change of +10 that DraculHandler logs when the player converts a HealGlyph or
 * DeathProtectionGlyph.
 */
using UnityEngine;

public class DraculConvertGlyphPiety : PietyEffectBase
{
    public DraculConvertGlyphPiety()
        : base(10)
    {
        ShortDescription = TextManager.getTextManager().GetText("GodHappy_Dracul_02");
        Description = TextManager.getTextManager().GetText("GodHappy_Dracul_02_codex");
        spriteNum = 52255;
    }
}
