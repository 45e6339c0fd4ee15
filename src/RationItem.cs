/// <summary>
/// Consumable with 99 charges, where valuePerCharge copies val. Each use spends one charge and
/// queues a PlayerConvertItemEvent. Once charges reach zero, it queues its own removal before the
/// base use runs.
/// </summary>
public class RationItem : InventoryItem {
	public RationItem() : base(0, 3, TextManager.getTextManager().GetText("InvItemName_Ration"), "textures/HealthPotion", InventoryItemType.Magical) {
		showCodex = false;
		description = TextManager.getTextManager().GetText("InvItemDescription_Ration");
		explanation = TextManager.getTextManager().GetText("InvItemExplanation_Ration");
		SetAllSpriteNumbers(25615);
		Charges = 99;
		ConvertPerCharge = true;
		valuePerCharge = val;
	}

	public override void UseItem() {
		if (Charges > 0) {
			Charges--;
			EventManager.AddEvent(new PlayerConvertItemEvent(owner, this));
		}

		if (Charges <= 0) {
			EventManager.AddEvent(new InventoryRemoveItemEvent(owner, this));
		}
		base.UseItem();
	}
}
