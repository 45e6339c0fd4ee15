/// <summary>
/// Single-charge potion that raises base damage by 2 for the rest of the run.
/// </summary>
public class StrengthPotionItem : PotionBaseItem
{
    public StrengthPotionItem()
        : base(20, 10, TextManager.getTextManager().GetText("InvItemName_StrengthPotion"), "textures/HealthPotion", InventoryItemType.Potion)
    {
        description = TextManager.getTextManager().GetText("InvItemDescription_StrengthPotion");
        SetAllSpriteNumbers(17412);
        hueShift = 0.5f;
        usable = true;

        Charges = 1;
        ConvertPerCharge = true;
        valuePerCharge = val;

        // WhileMoving is added to the use flags set by the base.
        useType |= InventoryItemUseInfo.WhileMoving;
    }

    public override void UseItem()
    {
        Charges--;
        // Value drops by the per-charge value and is clamped at zero.
        Value -= valuePerCharge;
        if (Value < 0)
        {
            Value = 0;
        }
        if (Charges <= 0)
        {
            // At zero charges the potion is queued for removal from its owner's inventory.
            EventManager.AddEvent(new InventoryRemoveItemEvent(owner, this));
        }

        // Nothing here takes the 2 back, so the damage gain outlasts the potion, unlike
        // PromoSwordItem's bonus.
        owner.BaseDamage += 2;

        EventManager.AddEvent(new AudioPotionQuaffEvent());

        base.UseItem();
    }
}
