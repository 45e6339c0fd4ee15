/// <summary>
/// Sword left by Yang: 3 more base damage while held; using it breaks it for death protection.
/// </summary>
public class YangSwordItem : InventoryItem
{
    public YangSwordItem()
        : base(15, 40, TextManager.getTextManager().GetText("InvItemName_YangSword"), "textures/Bang", InventoryItemType.Physical)
    {
        // Keeps the bits itemType already holds and adds Lockerable to them.
        itemType |= InventoryItemType.Lockerable;
        description = TextManager.getTextManager().GetText("InvItemDescription_YangSword");
        explanation = TextManager.getTextManager().GetText("InvItemExplanation_YangSword");
        hueShift = 0.25f;
        SetAllSpriteNumbers(9225);

        usable = true;
        AddedEffects.AddEffect(typeof(DeathProtectionEffect));
        useType = InventoryItemUseInfo.Player;
    }

    public override void AddedToInventory(PlayerObject _player)
    {
        // The +3 here and the -3 in RemovedFromInventory must stay equal, or BaseDamage would
        // drift with each pickup and drop. For example, 10 becomes 13 while the sword is held and
        // returns to 10 afterwards.
        _player.BaseDamage += 3;
        base.AddedToInventory(_player);
    }

    public override void RemovedFromInventory(PlayerObject _player)
    {
        _player.BaseDamage -= 3;
        base.RemovedFromInventory(_player);
    }

    public override void UseItem()
    {
        // InventoryTryUseItemHandler refuses the use while death protection is active.
        EventManager.AddEvent(new InventoryRemoveItemEvent(owner, this));
        // The sword is queued for removal first. The protection comes from the handler registered
        // with EventManager here, not from the item itself. Its animation is queued at the
        // player's current grid cell.
        EventManager.AddHandler(new PlayerDeathProtectionHandler());
        EventManager.AddEvent(new AnimDeathProtectLoadEvent(new GridPos(PlayerObject.GetPlayer().GridPosX, PlayerObject.GetPlayer().GridPosY), 0.1f));

        base.UseItem();
    }
}
