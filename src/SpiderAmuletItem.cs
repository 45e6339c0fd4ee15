/// <summary>
/// Lockerable physical item that, while held, adds 10 maximum health and registers a handler that
/// tries to poison the player at each level-up.
/// </summary>
public class SpiderAmuletItem : InventoryItem
{
    /// <summary>
    /// Keeps the registered instance so that RemovedFromInventory unregisters the same handler.
    /// </summary>
    private SpiderAmuletHandler handler;

    public SpiderAmuletItem()
        : base(2,
            20,
            TextManager.getTextManager().GetText("InvItemName_SpiderAmulet"),
            "textures/Bang",
            InventoryItemType.Physical)
    {
        itemType |= InventoryItemType.Lockerable;

        description = TextManager.getTextManager().GetText("InvItemDescription_SpiderAmulet");
        explanation = TextManager.getTextManager().GetText("InvItemExplanation_SpiderAmulet");
        hueShift = 0.2f;

        SetAllSpriteNumbers(9217);
    }

    public override void AddedToInventory(PlayerObject _player)
    {
        _player.HealthMax += 10;
        handler = new SpiderAmuletHandler();
        EventManager.AddHandler(handler);

        base.AddedToInventory(_player);
    }

    /// <summary>
    /// Undoes AddedToInventory: it removes the handler, then takes back the 10 maximum health.
    /// </summary>
    public override void RemovedFromInventory(PlayerObject _player)
    {
        EventManager.RemoveHandler(handler);
        _player.HealthMax -= 10;

        base.RemovedFromInventory(_player);
    }
}
