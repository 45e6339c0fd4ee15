/*
 * Piety effect that only sets its localized short and codex descriptions and a sprite number; the
 * piety number is passed to the base.
 */
using UnityEngine;

public class TaurogUseGlyphPiety : PietyEffectBase
{
    public TaurogUseGlyphPiety(int _pietyNum) : base(_pietyNum)
    {
        ShortDescription = TextManager.getTextManager().GetText("GodAngry_Taurog_01");
        Description = TextManager.getTextManager().GetText("GodAngry_Taurog_01_codex");
        spriteNum = 52292;
    }

}
