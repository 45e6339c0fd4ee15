/// <summary>
/// Lockerable physical item granting 20% bonus damage and a health bonus of 2 while held.
/// </summary>
public class DwarvenGauntletsItem : InventoryItem
{
	public DwarvenGauntletsItem() : base(35, 50, TextManager.getTextManager().GetText("InvItemName_DwarvenGauntlets"), "textures/Bang", InventoryItemType.Physical)
    {
		itemType |= InventoryItemType.Lockerable;
		this.description = TextManager.getTextManager().GetText("InvItemDescription_DwarvenGauntlets");
		this.explanation = TextManager.getTextManager().GetText("InvItemExplanation_DwarvenGauntlets");
		SetAllSpriteNumbers(19462);
	}

	/// <summary>
	/// Adds the bonuses to GameManager.player before the base call. RemovedFromInventory subtracts
	/// the same amounts, so each add needs a matching removal to restore the stats.
	/// </summary>
	public override void AddedToInventory(PlayerObject _player)
	{
		GameManager.player.BonusDamagePercentage += 20;
		GameManager.player.HealthBonus += 2;
		base.AddedToInventory(_player);
	}

	public override void RemovedFromInventory(PlayerObject _player)
	{
		GameManager.player.BonusDamagePercentage -= 20;
		GameManager.player.HealthBonus -= 2;
		base.RemovedFromInventory(_player);
	}
}
