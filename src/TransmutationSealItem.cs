/*
 * A stackable, usable inventory item with localized texts and a useType flag set; using it swaps
 * the active ClickHandler for TransmutationSealClickHandler.
 */
using UnityEngine;

public class TransmutationSealItem : InventoryItem {

    public TransmutationSealItem() : base(36, 5, TextManager.getTextManager().GetText("InvItemName_TransmutationSeal"), "textures/Bang", InventoryItemType.Physical) {
        itemType = itemType | InventoryItemType.Stackable;
        description = TextManager.getTextManager().GetText("InvItemDescription_TransmutationSeal");
        explanation = TextManager.getTextManager().GetText("InvItemExplanation_TransmutationSeal");
        hueShift = 0.48f;
        SetAllSpriteNumbers(19459);
        usable = true;
        // useType combines the Walls, BadConversions and Anything flags into one value.
        useType = (InventoryItemUseInfo.Walls | InventoryItemUseInfo.BadConversions | InventoryItemUseInfo.Anything);
    }

    public override void UseItem() {
        // The previous ClickHandler is stored inside the new handler so that RemoveHandler can
        // re-register it later; base.UseItem runs after the swap.
        GameEventHandler oldClickHandler = EventManager.GetHandlerByType(typeof(ClickHandler));
        EventManager.RemoveHandler(oldClickHandler);
        EventManager.AddHandler(new TransmutationSealClickHandler(oldClickHandler, this));
        base.UseItem();
    }
}
