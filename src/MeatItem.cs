/// <summary>
/// Lockerable physical item. Using it raises the player's maximum health by their level, then tries
/// to poison them and removes the item.
/// </summary>
public class MeatItem : InventoryItem
{
    public MeatItem() : base(18, 20, TextManager.getTextManager().GetText("InvItemName_MeatItem"), "textures/Bang", InventoryItemType.Physical)
    {
        itemType |= InventoryItemType.Lockerable;
        description = TextManager.getTextManager().GetText("InvItemDescription_MeatItem");
        explanation = TextManager.getTextManager().GetText("InvItemExplanation_MeatItem");
        SetAllSpriteNumbers(14338);
        usable = true;
        useType = InventoryItemUseInfo.Player;
    }

    override public void UseItem()
    {
        GameManager.player.HealthBonus ++;
        // For example, at level 4 HealthMax rises by 4, while HealthBonus rises by 1 regardless of
        // level.
        GameManager.player.HealthMax += GameManager.player.Level;
        EventManager.AddEvent(new PlayerTryPoisonEvent(GameManager.player, null));
        EventManager.AddEvent(new InventoryRemoveItemEvent(owner, this));
    }

    override public void AddedToInventory(PlayerObject _player)
    {
        base.AddedToInventory(_player);
    }

    override public void RemovedFromInventory(PlayerObject _player)
    {
        base.RemovedFromInventory(_player);
    }
}
