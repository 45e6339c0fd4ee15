/// <summary>
/// A one-charge potion whose use spends a charge and lowers Value by one charge's worth, never
/// below zero. It queues its own removal once out of charges, registers a DamageToManaHandler and
/// queues a quaff audio event.
/// </summary>
public class DamageToManaPotionItem : PotionBaseItem
{
	public DamageToManaPotionItem()
		: base(15, 10, TextManager.getTextManager().GetText("InvItemName_DamageToManaPotion"), "textures/HealthPotion", InventoryItemType.Potion)
	{
		description = TextManager.getTextManager().GetText("InvItemDescription_DamageToManaPotion");
		SetAllSpriteNumbers(17413);
		usable = true;
		AddedEffects.AddEffect(typeof(DamageToManaEffect));
		Charges = 1;
		ConvertPerCharge = true;
		valuePerCharge = val;
		useType = InventoryItemUseInfo.Limited;
	}

	public override void UseItem()
	{
		Charges--;
		Value -= valuePerCharge;
		if (Value < 0)
		{
			Value = 0;
		}
		if (Charges <= 0)
		{
			EventManager.AddEvent(new InventoryRemoveItemEvent(owner, this));
		}
		// The handler is registered even when this use empties the potion; with one charge, the
		// first use does both.
		EventManager.AddHandler(new DamageToManaHandler());
		EventManager.AddEvent(new AudioPotionQuaffEvent(0f));
		base.UseItem();
	}
}
