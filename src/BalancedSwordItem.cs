/*
 * An item whose only behaviour is tying a BalancedSwordHandler to its time in the inventory.
 * Adding it registers a new handler. Removing it queues a RemoveBalancedSwordEvent, which that
 * handler answers by unregistering itself. The event carries no reference to a particular handler.
 */
using UnityEngine;

public class BalancedSwordItem : InventoryItem
{
    public BalancedSwordItem()
        : base(12, 44, TextManager.getTextManager().GetText("InvItemName_BalancedSword"), "textures/Bang", (InventoryItemType)7)
    {
        //base info
        itemType |= InventoryItemType.Lockerable;
        
        //specific info
        description = TextManager.getTextManager().GetText("InvItemDescription_BalancedSword");
        explanation = TextManager.getTextManager().GetText("InvItemExplanation_BalancedSword");
        hueShift = 0.25f;
        SetAllSpriteNumbers(9225);
    }

    public override void AddedToInventory(PlayerObject _player)
    {
        EventManager.AddHandler(new BalancedSwordHandler(this));

        base.AddedToInventory(_player);
    }

    public override void RemovedFromInventory(PlayerObject _player)
    {
        EventManager.AddEvent(new RemoveBalancedSwordEvent());

        base.RemovedFromInventory(_player);
    }
}
