/*
 * Defines a lockerable physical inventory item used on the player. Using it queues removal of the
 * keg itself and then three HealthPotionItem additions for the same owner before the base UseItem
 * runs.
 */
using UnityEngine;

public class KegOHealthItem : InventoryItem
{
    public KegOHealthItem()
        : base(25, 70, TextManager.getTextManager().GetText("InvItemName_KegOHealth"), "textures/Bang", InventoryItemType.Physical)
    {
        itemType |= InventoryItemType.Lockerable;
        description = TextManager.getTextManager().GetText("InvItemDescription_KegOHealth");
        explanation = TextManager.getTextManager().GetText("InvItemExplanation_KegOHealth");
        SetAllSpriteNumbers(19469);

        usable = true;
        useType = InventoryItemUseInfo.Player;
    }

    public override void UseItem()
    {
        // Every change goes through EventManager as a queued event, with the removal queued ahead
        // of the three additions, so the swap is not applied directly inside this method.
        EventManager.AddEvent(new InventoryRemoveItemEvent(owner, this));
        EventManager.AddEvent(new InventoryAddItemEvent(owner, new HealthPotionItem()));
        EventManager.AddEvent(new InventoryAddItemEvent(owner, new HealthPotionItem()));
        EventManager.AddEvent(new InventoryAddItemEvent(owner, new HealthPotionItem()));

        base.UseItem();
    }
}
