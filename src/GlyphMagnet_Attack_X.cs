/*
 * Preparation slot that prefers FirstStrikeGlyph, MightGlyph or SummonGlyph, with the order of
 * preference shuffled per instance, when GlyphMagnet_Base grants a glyph spawn before pickups are
 * placed.
 */
using UnityEngine;

public class GlyphMagnet_Attack_X : GlyphMagnet_Base
{
    public GlyphMagnet_Attack_X()
    {
        // Message to the player initially.
        listText = TextManager.getTextManager().GetText("WizardsTower_PrepName_MagnetAttack");
        toolTip = TextManager.getTextManager().GetText("WizardsTower_PrepDesc_MagnetAttack");
        cost = 20;

        // This list is in order of preference: PickupGeneration walks it from the front and takes
        // the first type it finds among the level's glyph spawns.
        glyphList.Add(typeof(FirstStrikeGlyph));
        glyphList.Add(typeof(MightGlyph));
        glyphList.Add(typeof(SummonGlyph));

        int index;
        System.Type type;
        // Each of the ten passes moves a random entry to the front. For example, from [A,B,C],
        // picking index 2 gives [C,A,B].
        for (int i = 0; i < 10; i++)
        {
            index = Random.Range(0, glyphList.Count);
            type = glyphList[index];
            glyphList.RemoveAt(index);
            glyphList.Insert(0, type);
        }
    }

    public override int GetSpriteNumber()
    {
        return 1030;
    }
}
