/*
 * Single-charge potion whose use spends its charge and queues its removal when no charges remain.
 * It also adds a DodgePotionHandler with a 50-point bonus and predicted dodge.
 */
using UnityEngine;

public class DodgePotionItem : PotionBaseItem {
	public DodgePotionItem()
		: base(15, 10, TextManager.getTextManager().GetText("InvItemName_DodgePotion"), "textures/HealthPotion", InventoryItemType.Potion)
	{
		description = TextManager.getTextManager().GetText("InvItemDescription_DodgePotion");
		SetAllSpriteNumbers(17414);
		usable = true;
		Charges = 1;
		ConvertPerCharge = true;
		valuePerCharge = val;
		useType = InventoryItemUseInfo.Quaff;
	}

	public override void UseItem() {
		Charges--;
		Value -= valuePerCharge;
		if (Value < 0) {
			Value = 0;
		}
		if (Charges <= 0) {
			EventManager.AddEvent(new InventoryRemoveItemEvent(owner, this));
		}
		AttackHandler attackHandler = (AttackHandler)EventManager.GetHandlerByType(typeof(AttackHandler));
		// Only an AttackHandler that has not yet awarded a dodge is told to predict one.
		if (attackHandler != null && !attackHandler.awardDodge) {
			attackHandler.predictDodge = true;
		}
		EventManager.AddHandler(new DodgePotionHandler(50, true));
		EventManager.AddEvent(new AudioPotionQuaffEvent(0f));

		base.UseItem();
	}
}
