/*
 * A glyph item whose casting is tied to RevealGlyphCastEvent through the base constructor. It
 * fills its localized description, explanation and long description and sets its sprite and use
 * type.
 */
using System;
using System.Runtime.CompilerServices;

[Serializable]
public class RevealGlyph : GlyphItem
{
	public RevealGlyph() : base(0, 100, 2, typeof(RevealGlyphCastEvent), TextManager.getTextManager().GetText("InvItemName_RevealGlyph"), "G_Reveal")
	{
		description = TextManager.getTextManager().GetText("InvItemDescription_RevealGlyph");
		explanation = TextManager.getTextManager().GetText("InvItemExplanation_RevealGlyph");
		longDescription = TextManager.getTextManager().GetText("InvItemLongDesc_RevealGlyph");
		spriteNumber = 1025;
		useType = (InventoryItemUseInfo)68;
	}
}
