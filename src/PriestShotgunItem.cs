/// <summary>
/// Gives +10% bonus damage and +5 max health for as long as the item is held.
/// </summary>
public class PriestShotgunItem : InventoryItem
{
    public PriestShotgunItem() : base (15, 35, TextManager.getTextManager().GetText("InvItemName_PriestShotgun"), "textures/Bang", InventoryItemType.Physical)
    {
        this.showCodex = false;
        this.description = TextManager.getTextManager().GetText("InvItemDescription_PriestShotgun");
        this.explanation = TextManager.getTextManager().GetText("InvItemExplanation_PriestShotgun");
        this.hueShift = 0.25f;
        this.SetAllSpriteNumbers(19458);
    }

    /// <summary>
    /// Applies the bonuses on pickup. RemovedFromInventory subtracts the same amounts, so both
    /// methods must change together or the stats drift each time the item changes hands.
    /// </summary>
    public override void AddedToInventory(PlayerObject _player)
    {
        _player.BonusDamagePercentage += 10;
        // Only the maximum rises; current health is left as it is. For example, 30 of 30 becomes
        // 30 of 35.
        _player.HealthMax += 5;
        base.AddedToInventory(_player);
    }

    public override void RemovedFromInventory(PlayerObject _player)
    {
        // Takes back exactly the 10 and 5 that were added on pickup.
        _player.BonusDamagePercentage -= 10;
        _player.HealthMax -= 5;
        base.RemovedFromInventory(_player);
    }
}
