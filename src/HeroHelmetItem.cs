/// <summary>
/// Lockerable apparel that adds 1 max mana, 5 max health and 2 base damage when it enters the
/// inventory, and takes the same amounts back when it leaves.
/// </summary>
public class HeroHelmetItem : InventoryItem
{
    public HeroHelmetItem()
        : base(18, 50, TextManager.getTextManager().GetText("InvItemName_HeroHelmet"), "textures/Bang", InventoryItemType.Apparel)
    {
        itemType = itemType | InventoryItemType.Lockerable;

        description = TextManager.getTextManager().GetText("InvItemDescription_HeroHelmet");
        explanation = TextManager.getTextManager().GetText("InvItemExplanation_HeroHelmet");

        SetAllSpriteNumbers(9229);
    }

    public override void AddedToInventory(PlayerObject _player)
    {
        _player.ManaMax += 1;
        _player.HealthMax += 5;
        _player.BaseDamage += 2;

        base.AddedToInventory(_player);
    }

    public override void RemovedFromInventory(PlayerObject _player)
    {
        _player.ManaMax -= 1;
        _player.HealthMax -= 5;
        _player.BaseDamage -= 2;

        // After the bonuses are taken back, the health bar is refreshed. Mana is then clamped,
        // with ManaMax kept at least 1 and Mana lowered if it now exceeds ManaMax.
        GameManager.player.SetMiniHealthBar();

        if (GameManager.player.ManaMax < 1)
            GameManager.player.ManaMax = 1;

        if (GameManager.player.Mana > GameManager.player.ManaMax)
            GameManager.player.Mana = GameManager.player.ManaMax;

        base.RemovedFromInventory(_player);
    }

}
