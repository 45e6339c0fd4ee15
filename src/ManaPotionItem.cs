/// <summary>
/// Single-charge mana potion. Using it spends the charge, removes the item once no charges are
/// left, and queues a mana burn cure, a sound, and the quaff event that ManaPotionHandler turns
/// into restored mana.
/// </summary>
public class ManaPotionItem : PotionBaseItem
{
    public ManaPotionItem() : base(10, 10, TextManager.getTextManager().GetText("InvItemName_ManaPotion"), "textures/ManaPotion", InventoryItemType.Potion)
    {
        description = TextManager.getTextManager().GetText("InvItemDescription_ManaPotion");
        SetAllSpriteNumbers(17409);
		usable = true;
        RemovedEffects.AddEffect(typeof(ManaBurnEffect));
        Charges = 1;
        ConvertPerCharge = true;
        valuePerCharge = val;
        useType = InventoryItemUseInfo.PlayerPotion;
    }

    override public void UseItem()
    {
        Charges--;
        Value -= valuePerCharge;
        // Value is never allowed below zero.
        if (Value < 0)
        {
            Value = 0;
        }

        // Charges starts at 1, so the first use removes the item.
        if (Charges <= 0)
        {
            EventManager.AddEvent(new InventoryRemoveItemEvent(owner, this));
        }

        EventManager.AddEvent(new PlayerManaBurnCureEvent(owner));
        EventManager.AddEvent(new QuaffManaPotionEvent(owner, this, 1));
        EventManager.AddEvent(new AudioPotionQuaffEvent(0f));
        base.UseItem();
    }

    override public void MouseOverItem()
    {
        base.MouseOverItem();
        // Hovering posts a simulated quaff, so the handler fills in the predicted mana on the
        // event without changing the player.
        EventManager.AddSimulatedEvent(new QuaffManaPotionEvent(owner, this, 1));
    }
}
