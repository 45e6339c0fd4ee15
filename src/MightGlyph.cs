/// <summary>
/// Glyph item that lists the Might effect among its added effects and is used by quaffing without
/// being removed. It refuses a second use while a Might handler is still registered.
/// </summary>
public class MightGlyph : GlyphItem
{

	public MightGlyph():base(0, 100, 2, typeof(LoadMightGlyphEvent) , TextManager.getTextManager().GetText("InvItemName_MightGlyph"), "G_Might") 
	{
		spendManaImmediately = false;

		description = TextManager.getTextManager().GetText("InvItemDescription_MightGlyph");

		explanation = TextManager.getTextManager().GetText("InvItemExplanation_MightGlyph");

		longDescription = TextManager.getTextManager().GetText("InvItemLongDesc_MightGlyph");

		spriteNumber = 1030;

		AddedEffects.AddEffect(typeof(MightEffect));

		useType = InventoryItemUseInfo.Quaff | InventoryItemUseInfo.DontRemove | InventoryItemUseInfo.Melee;
	}

	public override bool CanUseNow()
	{
		bool ret = base.CanUseNow();

		// A registered MightHandler means the last cast has not yet been used up by a melee hit. A
		// second cast is then refused, whatever the base check returned.
		GameEventHandler handler = EventManager.GetHandlerByType(typeof(MightHandler)); 
		if( handler != null ) // if this is currently active... in which case can't use double
		{
			ret = false;
		}
		return ret;
	}

}
