/// <summary>
/// A wall blast glyph that starts aiming through LoadWallBlastGlyphEvent and grants a stone skin
/// effect. Its mana is spent later, when a wall is clicked, rather than on use.
/// </summary>
public class WallBlastGlyph : GlyphItem
{
    public WallBlastGlyph() : base(0, 100, 6, typeof(LoadWallBlastGlyphEvent), TextManager.getTextManager().GetText("InvItemName_WallBlastGlyph"), "G_Endwall")
    {
        // The click handler queues its own SpendManaEvent when a wall is clicked.
        spendManaImmediately = false;

        description = TextManager.getTextManager().GetText("InvItemDescription_WallBlastGlyph");
        explanation = TextManager.getTextManager().GetText("InvItemExplanation_WallBlastGlyph");
        longDescription = TextManager.getTextManager().GetText("InvItemLongDesc_WallBlastGlyph");

        spriteNumber = 1027;
        AddedEffects.AddEffect(typeof(StoneSkinEffect));

        // Marked as a spell that targets a grid cell.
        useType = InventoryItemUseInfo.Spell | InventoryItemUseInfo.TargetGrid;
    }

}
