/*
 * An inventory item that stacks and is usable, with localized name, description and explanation;
 * using it arms TranslocationSealClickHandler.
 */
using UnityEngine;

public class TranslocationSealItem : InventoryItem {

    public TranslocationSealItem() : base(43, 5, TextManager.getTextManager().GetText("InvItemName_TranslocationSeal"), "textures/Bang", InventoryItemType.Physical) {
        itemType = itemType | InventoryItemType.Stackable;
        description = TextManager.getTextManager().GetText("InvItemDescription_TranslocationSeal");
        explanation = TextManager.getTextManager().GetText("InvItemExplanation_TranslocationSeal");
        hueShift = 0.9f;
        SetAllSpriteNumbers(19459);
        usable = true;
    }

    public override void UseItem() {
        // The current ClickHandler is removed and kept inside the new handler, so RemoveHandler
        // can restore it; base.UseItem runs only after the swap.
        GameEventHandler oldClickHandler = EventManager.GetHandlerByType(typeof(ClickHandler));
        EventManager.RemoveHandler(oldClickHandler);
        EventManager.AddHandler(new TranslocationSealClickHandler(oldClickHandler, this));
        base.UseItem();
    }
}
