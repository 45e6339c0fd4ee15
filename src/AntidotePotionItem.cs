/// <summary>
/// A single-charge potion that cures poison and weakness.
/// </summary>
public class AntidotePotionItem : PotionBaseItem {

    public AntidotePotionItem()
        : base(8, 10, TextManager.getTextManager().GetText("InvItemName_AntidotePotion"), "textures/HealthPotion", 
        InventoryItemType.AntidotePotion) {
		
		description = TextManager.getTextManager().GetText("InvItemDescription_AntidotePotion");
		
		SetAllSpriteNumbers(17410);
		
		//set the flag to allow the user to use the potion
		usable = true;
			
		removedEffects.AddEffect(typeof(PoisonPlayerEffect));
		removedEffects.AddEffect(typeof(WeakenedEffect));
		
		//default to single charge
		Charges = 1;
		// Value falls by valuePerCharge on each use, with the full starting value set per charge.
		ConvertPerCharge = true;
		valuePerCharge = val;
        useType = InventoryItemUseInfo.UseTypeAndPopup;
	}
	
	//activates the potion item
	public override void UseItem() {
		
		//take off one of the charges
		Charges--;
		
		//decrement the value as well
		Value -= valuePerCharge;
		
		//if the value but lower, set it equal to zero
		if (Value < 0) {
			// Value never goes below zero.
			Value = 0;
		}
		
		//if there are no more charges then just remove the item
		if (Charges <= 0) {
			
			// The removal is queued, so the rest of this method still runs on this item.
			EventManager.AddEvent(new InventoryRemoveItemEvent(owner, this));
			
		}

		// The cure event is queued only when poison is present, while weakness is removed directly
		// either way.
		if (owner.Effects.CheckEffect(typeof(PoisonPlayerEffect))) {
		//cure any poison
		EventManager.AddEvent(new PlayerPoisonCureEvent(owner, CureTypeEnum.CurePotion));
		}
		
		//cure any weaken
		owner.Effects.RemoveEffect(typeof(WeakenedEffect));

        EventManager.AddEvent(new AudioPotionQuaffEvent(0));

		base.UseItem();
	}
}
