/*
 * A single-charge potion whose UseItem spends a charge and its share of value, queues its own
 * removal at zero charges, applies ReflexEffect, and registers a OnceOffFirstStrikeHandler only
 * when the player has no first-strike source yet.
 */
using UnityEngine;

public class ReflexPotionItem : PotionBaseItem
{
	public ReflexPotionItem() : base(15, 10, TextManager.getTextManager().GetText("InvItemName_ReflexPotion"), "textures/HealthPotion", (InventoryItemType)7)
	{
		description = TextManager.getTextManager().GetText("InvItemDescription_ReflexPotion");
		SetAllSpriteNumbers(17415);
		usable = true;
		AddedEffects.AddEffect(typeof(ReflexEffect));
		Charges = 1;
		ConvertPerCharge = true;
		valuePerCharge = val;
		useType = (InventoryItemUseInfo)68;
	}

	public override void UseItem()
	{
		// With the constructor's Charges of 1, one use takes Charges to 0 and queues removal.
		// Value is clamped so it cannot go negative.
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
		owner.Effects.AddEffect(typeof(ReflexEffect));
		// The handler is skipped if one is already registered or the player has either
		// first-strike effect, so repeated potions do not stack handlers.
		GameEventHandler handlerByType = EventManager.GetHandlerByType(typeof(OnceOffFirstStrikeHandler));
		if (handlerByType == null && !GameManager.player.Effects.CheckEffect(typeof(OnceOffFirstStrikeEffect)) && !GameManager.player.Effects.CheckEffect(typeof(FirstStrikeEffect)))
		{
			EventManager.AddHandler(new OnceOffFirstStrikeHandler());
		}
		EventManager.AddEvent(new AudioPotionQuaffEvent(0f));
		base.UseItem();
	}
}
