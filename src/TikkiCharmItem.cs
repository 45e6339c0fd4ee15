/*
 * Defines the Tikki Tooki charm inventory item: hidden from the codex, with localized name,
 * description and explanation, and sprite number 25603 for all its sprites.
 */
using UnityEngine;

public class TikkiCharmItem : InventoryItem
{
    public TikkiCharmItem()
        : base(1, 5, TextManager.getTextManager().GetText("InvItemName_TikkiCharm"), "textures/Bang", InventoryItemType.TIKKITOOKI)
	{
        showCodex = false;
        description = TextManager.getTextManager().GetText("InvItemDescription_TikkiCharm");
        explanation = TextManager.getTextManager().GetText("InvItemExplanation_TikkiCharm");
        SetAllSpriteNumbers(25603);
	}
}
