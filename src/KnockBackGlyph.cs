/// <summary>
/// An inventory glyph that passes its category, cost of 100, conduit cost of 4, the cast event type
/// to raise, its localised name and ability to the base, then sets localised texts, sprite and
/// self-or-enemy use flags.
/// </summary>
public class KnockBackGlyph : GlyphItem
{
    public KnockBackGlyph() : base(
            0, // itemCategory
            100, // cost
            4, // conduitCost
            typeof(LoadKnockBackGlyphEvent), // castEvent
            TextManager.getTextManager().GetText("InvItemName_KnockBackGlyph"), // name,
            "G_TeleMonster") // ability
    {
        spendManaImmediately = false;
        description = TextManager.getTextManager().GetText("InvItemDescription_KnockBackGlyph");
        explanation = TextManager.getTextManager().GetText("InvItemExplanation_KnockBackGlyph");
        longDescription = TextManager.getTextManager().GetText("InvItemLongDesc_KnockBackGlyph");
		spriteNumber = 1029; // sprite
        useType = InventoryItemUseInfo.onSelf | InventoryItemUseInfo.onEnemy;
    }
}
