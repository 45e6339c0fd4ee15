/*
 * A single-charge consumable that heals and lists poison among its removed effects. UseItem spends
 * the charge and queues removal once none remain. It queues a poison cure if the owner is
 * poisoned, then the heal through QuaffHealthPotionEvent and a quaff sound, and then defers to the
 * base class. MouseOverItem raises the same heal as a simulated event for a preview.
 */
using assets.scripts.inventory;

public class HealthPotionItem : PotionBaseItem
{
    public HealthPotionItem()
        : base(10, 10, TextManager.getTextManager().GetText("InvItemName_HealthPotion"), "textures/HealthPotion", InventoryItemType.Consumable)
    {
        description = TextManager.getTextManager().GetText("InvItemDescription_HealthPotion");
        SetAllSpriteNumbers(17408);

        usable = true;

        RemovedEffects.AddEffect(typeof(PoisonPlayerEffect));
        Charges = 1;
        ConvertPerCharge = true;
        valuePerCharge = val;
        useType = InventoryItemUseInfo.Health | InventoryItemUseInfo.Karma | InventoryItemUseInfo.CostsKarma;
    }

    public override void UseItem()
    {
        --Charges;
        Value -= valuePerCharge;

        // Value is clamped so it never goes below zero after a use.
        if (Value < 0)
        {
            Value = 0;
        }

        // The constructor gives one charge, so a single use reaches 0 and queues removal.
        if (Charges <= 0)
        {
            EventManager.AddEvent(new InventoryRemoveItemEvent(owner, this));
        }

        if (owner.Effects.CheckEffect(typeof(PoisonPlayerEffect)))
        {
            EventManager.AddEvent(new PlayerPoisonCureEvent(owner, CureTypeEnum.HealthPotion));
        }

        {
            EventManager.AddEvent(new QuaffHealthPotionEvent(owner, 1));
        }

        EventManager.AddEvent(new AudioPotionQuaffEvent(0.0f));
        base.UseItem();
    }

    public override void MouseOverItem()
    {
        base.MouseOverItem();

        // The simulated event lets a handler work out the preview health without changing the
        // player.
        EventManager.AddSimulatedEvent(new QuaffHealthPotionEvent(owner, 1));
    }

}
