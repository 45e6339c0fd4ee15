/*
 * A locker slot that builds a fresh instance of the slotted item's type on inventory generation
 * and queues adding it to the player's inventory.
 */
using UnityEngine;

public class BackpackSlot : LockerSlot
{
    public BackpackSlot()
    {
    }

    public override void InventoryGeneration()
    {
        PlayerObject player = PlayerObject.GetPlayer();
        InventoryItem newItem = (InventoryItem)InstanceBuilder.Build(item.GetType());

        EventManager.AddEvent(new InventoryAddItemEvent(player, newItem));
    }
}
