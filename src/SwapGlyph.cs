/// <summary>
/// A localized swap glyph item, used by dragging, that stays usable while the player is in danger
/// and shows a long description.
/// </summary>
public class SwapGlyph : GlyphItem
{
	public SwapGlyph() : base(0, 100, 8, typeof(LoadSwapGlyphEvent), TextManager.getTextManager().GetText("InvItemName_SwapGlyph"), "G_TeleSelf")
	{
		// Mana is not spent here; SwapGlyphClickHandler queues a SpendManaEvent only once an enemy
		// has been picked.
		spendManaImmediately = false;
		description = TextManager.getTextManager().GetText("InvItemDescription_SwapGlyph");
		explanation = TextManager.getTextManager().GetText("InvItemExplanation_SwapGlyph");
		longDescription = TextManager.getTextManager().GetText("InvItemLongDesc_SwapGlyph");
		spriteNumber = 1036;
		useType = InventoryItemUseInfo.Drag|InventoryItemUseInfo.PlayerOnly|InventoryItemUseInfo.AllowWhenInDanger|InventoryItemUseInfo.LongDescription;
	}
}
