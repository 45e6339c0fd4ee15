/*
 * Preparation slot with a cost of 20. When it is present, GlyphItem lowers a conversion value of
 * 100 to 80.
 */
using UnityEngine;

public class GlyphMagnet_Extra : OccupiedSlot
{
    public GlyphMagnet_Extra()
    {
        // Message to the player initially.
        listText = TextManager.getTextManager().GetText("WizardsTower_PrepName_MagnetExtra");
        toolTip = TextManager.getTextManager().GetText("WizardsTower_PrepDesc_MagnetExtra");
        cost = 20;
    }

    public override int GetSpriteNumber()
    {
        return 46085;
    }
}
