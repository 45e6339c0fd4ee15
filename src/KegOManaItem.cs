/*
 * Defines a lockerable physical inventory item used on the player. Using it queues removal of the
 * keg and then three ManaPotionItem additions for the same owner, and after that runs the base
 * UseItem.
 */
using UnityEngine;

public class KegOManaItem : InventoryItem
{
    public KegOManaItem()
        : base(25, 70, TextManager.getTextManager().GetText("InvItemName_KegOMana"), "textures/Bang", InventoryItemType.Physical)
    {
        itemType |= InventoryItemType.Lockerable;
        description = TextManager.getTextManager().GetText("InvItemDescription_KegOMana");
        explanation = TextManager.getTextManager().GetText("InvItemExplanation_KegOMana");
        SetAllSpriteNumbers(19470);

        usable = true;
        useType = InventoryItemUseInfo.Player;
    }

    public override void UseItem()
    {
        // The removal is queued before the three potion additions, and all of them pass through
        // EventManager instead of touching the inventory directly.
        EventManager.AddEvent(new InventoryRemoveItemEvent(owner, this));
        EventManager.AddEvent(new InventoryAddItemEvent(owner, new ManaPotionItem()));
        EventManager.AddEvent(new InventoryAddItemEvent(owner, new ManaPotionItem()));
        EventManager.AddEvent(new InventoryAddItemEvent(owner, new ManaPotionItem()));

        base.UseItem();
    }
}
