/*
 * Single-charge potion that, when quaffed, grants a 100-point dodge bonus through
 * DodgePotionHandler. It is hidden from the codex and otherwise matches DodgePotionItem, which
 * grants 50.
 */
using UnityEngine;

public class DodgePotion100Item : PotionBaseItem {
	public DodgePotion100Item()
		: base(15, 10, TextManager.getTextManager().GetText("InvItemName_DodgePotion"), "textures/HealthPotion", InventoryItemType.Potion)
	{
		showCodex = false;
		description = TextManager.getTextManager().GetText("InvItemDescription_DodgePotion100");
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
		// Value drops by one charge's worth, floored at zero. With one charge, the first use
		// queues the item's removal.
		if (Value < 0) {
			Value = 0;
		}
		if (Charges <= 0) {
			EventManager.AddEvent(new InventoryRemoveItemEvent(owner, this));
		}
		AttackHandler attackHandler = (AttackHandler)EventManager.GetHandlerByType(typeof(AttackHandler));
		// A registered AttackHandler that has not yet awarded a dodge is flagged to predict one,
		// and the new handler is built with predictDodge true.
		if (attackHandler != null && !attackHandler.awardDodge) {
			attackHandler.predictDodge = true;
		}
		EventManager.AddHandler(new DodgePotionHandler(100, true));
		EventManager.AddEvent(new AudioPotionQuaffEvent(0f));

		base.UseItem();
	}
}
