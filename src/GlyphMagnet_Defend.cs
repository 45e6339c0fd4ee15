/*
 * Preparation slot with a cost of 20. When it is present, GlyphItem raises a conversion value of
 * 100 to 150.
 */
using UnityEngine;

public class GlyphMagnet_Defend : OccupiedSlot
{
    public GlyphMagnet_Defend()
    {
        listText = TextManager.getTextManager().GetText("WizardsTower_PrepName_MagnetMinus");
        toolTip = TextManager.getTextManager().GetText("WizardsTower_PrepDesc_MagnetMinus");

        cost = 20;
    }

    public override int GetSpriteNumber()
    {
        return 46086;
    }
}
