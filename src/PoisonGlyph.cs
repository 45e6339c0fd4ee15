/*
 * Inventory glyph that targets a single enemy on the grid and lists PoisonStackEnemyEffect among
 * its added effects; spendManaImmediately is off, so mana is spent later rather than on
 * activation.
 */
using System;

public class PoisonGlyph : GlyphItem
{
    public PoisonGlyph() : base(0, 100, 5, typeof(LoadPoisonGlyphEvent), TextManager.getTextManager().GetText("InvItemName_PoisonGlyph"), "G_Poison")
    {
        spendManaImmediately = false;

        description = TextManager.getTextManager().GetText("InvItemDescription_PoisonGlyph");

        explanation = TextManager.getTextManager().GetText("InvItemExplanation_PoisonGlyph");

        longDescription = TextManager.getTextManager().GetText("InvItemLongDesc_PoisonGlyph");

        spriteNumber = 1024;

        AddedEffects.AddEffect(typeof(PoisonStackEnemyEffect));

        useType = InventoryItemUseInfo.OnGrid_Single | InventoryItemUseInfo.OnGrid_MousePosition | InventoryItemUseInfo.OnGrid_Explanation;
    }

    /// <summary>
    /// Fills the explanation placeholder with 10 when unowned, otherwise with owner level times 10,
    /// so level 3 gives 30.
    /// </summary>
    public override string Explanation
    {
        get
        {
            if (owner == null)
            {
                return String.Format(explanation, 10);
            }
            return String.Format(explanation, (owner.Level * 10));
        }
    }
}
