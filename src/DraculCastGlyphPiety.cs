/*
 * Piety change of -5 that DraculHandler logs when a heal or death-protection glyph is cast.
 */
using UnityEngine;

public class DraculCastGlyphPiety : PietyEffectBase
{
    public DraculCastGlyphPiety()
        : base(-5)
    {
        ShortDescription = TextManager.getTextManager().GetText("GodAngry_Dracul_02");
        Description = TextManager.getTextManager().GetText("GodAngry_Dracul_02_codex");
        spriteNum = 52258;
    }
}
