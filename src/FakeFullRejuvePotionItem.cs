/*
 * Quest item that never stays in the inventory. On being added it raises
 * FindGlowingGuardianPotionEvent and queues its own removal from GameManager.player, without
 * calling the base AddedToInventory.
 */
using UnityEngine;

public class FakeFullRejuvePotionItem : InventoryItem
{
    public FakeFullRejuvePotionItem()
        : base(15, 10, TextManager.getTextManager().GetText("InvItemName_FakeFullRejuvePotion"), "textures/ManaPotion", InventoryItemType.Physical | InventoryItemType.Usable | InventoryItemType.Lockerable)
    {
        showCodex = false;
        itemType |= InventoryItemType.Quest;
        description = TextManager.getTextManager().GetText("InvItemDescription_FakeFullRejuvePotion");
        SetAllSpriteNumbers(3076);
    }

    public override void AddedToInventory(PlayerObject _player)
    {
        EventManager.AddEvent(new FindGlowingGuardianPotionEvent());
        EventManager.AddEvent(new InventoryRemoveItemEvent(GameManager.player, this));
    }
}
