/// <summary>
/// Usable item that adds 10 to the player's BonusDamagePercentage while carried and takes it back
/// on removal. Using it registers a ZombieDogHandler, which puts PepperSprayEffect on the player at
/// once. On the next melee damage the player deals, the handler makes that enemy undead, strips the
/// spray and unregisters itself. Using it also queues a buff sound and an event removing the item
/// from its owner's inventory before the base use runs.
/// </summary>
public class ZombieDogItem : InventoryItem {

    ZombieDogHandler handler;

    public ZombieDogItem() : base(1, 0, TextManager.getTextManager().GetText("InvItemName_ZombieDog"), "textures/Bang", InventoryItemType.Physical | InventoryItemType.Lockerable) {
        itemType |= InventoryItemType.Lockerable;
        SetAllSpriteNumbers((int)SpriteSheets.ItemSheet3 + 1);
        description = TextManager.getTextManager().GetText("InvItemDescription_ZombieDog");
        explanation = TextManager.getTextManager().GetText("InvItemExplanation_ZombieDog");
        usable = true;
        useType = InventoryItemUseInfo.Player | InventoryItemUseInfo.Combat;
    }

    public override void AddedToInventory(PlayerObject _player) {
        _player.BonusDamagePercentage += 10;
        base.AddedToInventory(_player);
    }

    public override void RemovedFromInventory(PlayerObject _player) {
        _player.BonusDamagePercentage -= 10;
        base.RemovedFromInventory(_player);
    }

    public override void UseItem() {
        handler = new ZombieDogHandler(this);
        EventManager.AddHandler(handler);
        EventManager.AddEvent(new AudioBuffEvent(0));
        EventManager.AddEvent(new InventoryRemoveItemEvent(owner, this));
        base.UseItem();
    }
}
