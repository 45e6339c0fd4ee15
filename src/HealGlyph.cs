/// <summary>
/// Self-cast glyph that heals the caster and cures poison.
/// </summary>
public class HealGlyph : GlyphItem
{
    /// <summary>
    /// Sets up the heal glyph as a player-targeted item with localised name, texts and sprite;
    /// spendManaImmediately is off, and its cast event comes through SpendManaEvent once the mana
    /// is paid.
    /// </summary>
    public HealGlyph() : base(0, 100, 3, typeof(LoadHealGlyphEvent), TextManager.getTextManager().GetText("InvItemName_HealGlyph"), "G_Heal")
    {
        spendManaImmediately = false;
        description = TextManager.getTextManager().GetText("InvItemDescription_HealGlyph");
        explanation = TextManager.getTextManager().GetText("InvItemExplanation_HealGlyph");
        longDescription = TextManager.getTextManager().GetText("InvItemLongDesc_HealGlyph");
        spriteNumber = 1026;
        useType = InventoryItemUseInfo.Player;
    }
}
