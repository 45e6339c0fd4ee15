/*
 * A physical, lockerable inventory item whose stat changes are handled by a MagePlateHandler it
 * creates when added to a player. Adding registers the handler and runs Calculate at once.
 * Removing queues a RemoveMagePlateEvent, which the handler uses to undo its bonus and unregister
 * itself.
 */
using UnityEngine;

public class MagePlateItem : InventoryItem
{
    private MagePlateHandler plateHandler;

    public MagePlateItem() : base(20, 40, TextManager.getTextManager().GetText("InvItemName_MagePlate"), "textures/Bang", InventoryItemType.Physical)
    {
        itemType |= InventoryItemType.Lockerable;
        description = TextManager.getTextManager().GetText("InvItemDescription_MagePlate");
        explanation = TextManager.getTextManager().GetText("InvItemExplanation_MagePlate");
        SetAllSpriteNumbers(19465);
    }

    public void UpdateDescription()
    {
        // The percent is bonus times 5 and the mana is bonus itself, so a bonus of 2 fills in 10
        // and 2. This reads plateHandler, so it only works after AddedToInventory.
        explanation = string.Format(TextManager.getTextManager().GetText("InvItemExplanation_MagePlate"), plateHandler.bonus * 5, plateHandler.bonus);
    }

    public override void AddedToInventory(PlayerObject _player)
    {
        // plateHandler must be assigned before Calculate, because Calculate calls back into
        // UpdateDescription, which reads it. Each add creates a fresh handler.
        plateHandler = new MagePlateHandler(this);
        EventManager.AddHandler(plateHandler);
        plateHandler.Calculate();
        base.AddedToInventory(_player);
    }

    public override void RemovedFromInventory(PlayerObject _player)
    {
        EventManager.AddEvent(new RemoveMagePlateEvent());
        base.RemovedFromInventory(_player);
    }
}
