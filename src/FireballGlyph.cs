/*
 * A fireball glyph loaded through LoadFireballGlyphEvent that doesn't spend mana at once. Its
 * Explanation fills the text with a damage figure that scales with the owner's level.
 */
using UnityEngine;

public class FireballGlyph : GlyphItem
{
    public FireballGlyph()
        : base(0, 100, 6, typeof(LoadFireballGlyphEvent), TextManager.getTextManager().GetText("InvItemName_FireballGlyph"), "G_Fireball")
    {
        spendManaImmediately = false;
        
		// Set item's info.
		description = TextManager.getTextManager().GetText("InvItemDescription_FireballGlyph");
		explanation = TextManager.getTextManager().GetText("InvItemExplanation_FireballGlyph");
        longDescription = TextManager.getTextManager().GetText("InvItemLongDesc_FireballGlyph");

        // Set item's sprite.
		spriteNumber = 1034;
		useType = InventoryItemUseInfo.Both_01_Target_Standard;
    }
	
	// Returns the text explanation for this item.
	public override string Explanation
	{
		get
		{
			// With no owner the figure is a flat 4. With an owner but no GlyphCastHandler
			// registered it is Level * 4, so level 3 gives 12. Otherwise the handler's
			// fireballDamagePerLevel replaces the 4.
			if (owner == null)
			{
                return string.Format(explanation, 4);
			}
			
			GameEventHandler tempHandler = EventManager.GetHandlerByType(typeof(GlyphCastHandler));
			
			if (tempHandler == null)
			{
                return string.Format(explanation, (owner.Level * 4));
            }
			
			GlyphCastHandler castHandler = (GlyphCastHandler)tempHandler;
			
			return string.Format(explanation, (owner.Level * castHandler.fireballDamagePerLevel));
		}
	}
}
