using UnityEngine;

/// <summary>
/// Glyph that gives a single first strike; it can't be used again while that strike is still
/// pending.
/// </summary>
public class FirstStrikeGlyph : GlyphItem
{
	public FirstStrikeGlyph()
		: base(0, 100, 3, typeof(LoadFirstStrikeGlyphEvent), TextManager.getTextManager().GetText("InvItemName_FirstStrikeGlyph"), "G_FirstStrike")
	{
		spendManaImmediately = false;
		
		// Set item's info.
		description = TextManager.getTextManager().GetText("InvItemDescription_FirstStrikeGlyph");
		explanation = TextManager.getTextManager().GetText("InvItemExplanation_FirstStrikeGlyph");
        longDescription = TextManager.getTextManager().GetText("InvItemLongDesc_FirstStrikeGlyph");

		// Set item's sprite.
		spriteNumber = 1035;
		
		// Add the base effect.
		AddedEffects.AddEffect(typeof(OnceOffFirstStrikeEffect));
		
		useType = InventoryItemUseInfo.SelfTargeted_Standard;
	}

	// Gets whether the item can be used right now, based off the specified conditions.
	public override bool CanUseNow()
	{
		// The base conditions must pass as well; this only adds a further restriction.
		bool canUseNow = base.CanUseNow();
		
		// Check there's not an instance of the glyph's effect in game.
		GameEventHandler tempHandler = EventManager.GetHandlerByType(typeof(OnceOffFirstStrikeHandler));
		
		// A live OnceOffFirstStrikeHandler means the last strike is still pending.
		if (tempHandler != null)
		{
			canUseNow = false;
		}
		
		return canUseNow;
	}
}
