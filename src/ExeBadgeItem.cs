
/// <summary>
/// A badge that grants death protection when used. Only 2 charges.
/// </summary>
public class ExeBadgeItem : InventoryItem
{

    /// <summary>
    /// Constructor for the ExeBadgeItem
    /// </summary>
    public ExeBadgeItem()
        : base(1, 1, TextManager.getTextManager().GetText("InvItemName_ExeBadge"),
                 "textures/Bang", InventoryItemType.Pendant)
    {
        description = TextManager.getTextManager().GetText("InvItemDescription_ExeBadge");
        explanation = TextManager.getTextManager().GetText("InvItemExplanation_ExeBadge");
        hueShift = 0.5f;
        SetAllSpriteNumbers((9 << 10) + 8);
        usable = true;
        // Starts with two charges; each successful use spends one, and the badge removes itself
        // when none remain.
        Charges = 2;
        // Four InventoryItemUseInfo flags are combined with bitwise OR, so all of them apply
        // together.
        useType = InventoryItemUseInfo.OutOfCombat | InventoryItemUseInfo.InCombat | InventoryItemUseInfo.RowAttackDisabled | InventoryItemUseInfo.MeleeAttackDisabled;
    }

    public override void UseItem()
    {
        // Use succeeds only while the player lacks a DeathProtectionEffect; otherwise no charge is
        // spent and an unable-to-use sound event is queued.
        if (!GameManager.player.Effects.CheckEffect(typeof(DeathProtectionEffect)))
        {
            Charges--;
            // Value falls by valuePerCharge per use and is clamped at zero, e.g. Value 5 with
            // valuePerCharge 8 ends at 0.
            Value -= valuePerCharge;
            if (Value < 0)
            {
                Value = 0;
            }
            if (Charges <= 0)
            {
                // Removal is queued as an event, so it runs after this method returns.
                EventManager.AddEvent(new InventoryRemoveItemEvent(owner, this));
            }
            // The handler is buffered and joins the active handlers only at EventManager's next
            // UpdateHandlers call.
            EventManager.AddHandler(new PlayerDeathProtectionHandler());
            EventManager.AddEvent(new AnimDeathProtectLoadEvent(new GridPos(PlayerObject.GetPlayer().GridPosX, PlayerObject.GetPlayer().GridPosY), 0.1f));
        } else
        {
            EventManager.AddEvent(new AudioItemUnableToUseEvent(0f));
        }
        base.UseItem();
    }
}
