/*
 * Preparation slot with a cost of 25 whose preference list holds only FireballGlyph.
 * GlyphMagnet_Base grants that spawn if the level has one, and otherwise grants a random glyph
 * spawn.
 */
using UnityEngine;

public class GlyphMagnet_Fireball : GlyphMagnet_Base
{
    public GlyphMagnet_Fireball()
    {
        //set the initial default text
        listText = TextManager.getTextManager().GetText("WizardsTower_PrepName_MagnetFireball");
        toolTip = TextManager.getTextManager().GetText("WizardsTower_PrepDesc_MagnetFireball");
        cost = 25;

        glyphList.Add(typeof(FireballGlyph));
    }

    public override int GetSpriteNumber()
    {
        return 1034;
    }
}
