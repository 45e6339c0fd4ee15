/// <summary>
/// Single-charge potion listing ManaBurnEffect and CorrodedEffect in RemovedEffects. Using it drops
/// a charge and lowers Value by valuePerCharge, floored at 0, and queues its own removal once
/// charges reach zero. It also queues a mana burn cure event and removes CorrodedEffect repeatedly
/// until none remains, so stacked copies all go. Finally it queues the quaff sound and runs the
/// base use.
/// </summary>
public class ManaFortitudePotionItem : PotionBaseItem {

    public ManaFortitudePotionItem()
        : base( 8, 10, TextManager.getTextManager().GetText("InvItemName_ManaFortitudePotion"), "textures/HealthPotion", InventoryItemType.Potion ) {

        description = TextManager.getTextManager().GetText( "InvItemDescription_ManaFortitudePotion" ); 
        SetAllSpriteNumbers( 17411 );

        usable = true;

        RemovedEffects.AddEffect( typeof( ManaBurnEffect ) );
        RemovedEffects.AddEffect( typeof( CorrodedEffect ) );


        Charges = 1;
        ConvertPerCharge = true;
        valuePerCharge = val;
        useType = InventoryItemUseInfo.HealpotOutOfCombat | InventoryItemUseInfo.HealpotInCombat | InventoryItemUseInfo.HealpotGametext;
    }

    public override void UseItem() {
        Charges--;
        Value -= valuePerCharge;
        if ( Value < 0 ) {
            Value = 0;
        }

        if ( Charges <= 0 ) {
            EventManager.AddEvent( new InventoryRemoveItemEvent( owner, this ) );
        }

        EventManager.AddEvent( new PlayerManaBurnCureEvent( owner ) );

		while (owner.Effects.CheckEffect(typeof(CorrodedEffect)))
		{
			owner.Effects.RemoveEffect(typeof(CorrodedEffect));
		}

        EventManager.AddEvent( new AudioPotionQuaffEvent( 0 ) );
        base.UseItem();
    }

}
