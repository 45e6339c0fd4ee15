/// <summary>
/// Consumable relic that raises the player's maximum mana by one when used, then queues its own
/// removal from its owner's inventory.
/// </summary>
public class MysteraScrollItem : InventoryItem
{
    public MysteraScrollItem()
        : base(1, 30, TextManager.getTextManager().GetText("InvItemName_MysteraScroll"), "textures/Bang", InventoryItemType.Relics)
    {
        // Adds Lockerable on top of the Relics type passed to the base constructor.
        itemType |= InventoryItemType.Lockerable;
        description = TextManager.getTextManager().GetText("InvItemDescription_MysteraScroll");
        explanation = TextManager.getTextManager().GetText("InvItemExplanation_MysteraScroll");
        hueShift = 0.5f;
        SetAllSpriteNumbers(4096 * 6 + 1030);
        usable = true;
        useType = InventoryItemUseInfo.Player;
    }

    public override void UseItem()
    {
        GameManager.player.ManaMax = GameManager.player.ManaMax + 1;
        // Removal is queued as an event, so each scroll gives one point of maximum mana.
        EventManager.AddEvent(new InventoryRemoveItemEvent(owner, this));
    }

    public override void AddedToInventory(PlayerObject _player)
    {
        base.AddedToInventory(_player);
    }

    public override void RemovedFromInventory(PlayerObject _player)
    {
        base.RemovedFromInventory(_player);
    }
}
