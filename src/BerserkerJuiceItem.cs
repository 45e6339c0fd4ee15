/*
 * A one-charge potion. Drinking it grants a PetrifyExperienceEffect, ensures a MightHandler is
 * registered, may add a one-off first strike, and deals TakeNonLethalDamage(9999) to the player.
 * UseItem spends the charge and its value, queues the item's own removal once it is empty, and
 * adds each handler only if it is not already present.
 */
using UnityEngine;

public class BerserkerJuiceItem : PotionBaseItem
{
    public BerserkerJuiceItem() : base(15, 10, TextManager.getTextManager().GetText("InvItemName_BerserkerJuice"), "textures/HealthPotion", InventoryItemType.Potion)
    {
        description = TextManager.getTextManager().GetText("InvItemDescription_BerserkerJuice");
        SetAllSpriteNumbers(17412);
        usable = true;

        Charges = 1;
        ConvertPerCharge = true;
        valuePerCharge = val;
        useType = (InventoryItemUseInfo.Player | InventoryItemUseInfo.AlwaysUsable | InventoryItemUseInfo.Movement);
    }

    public override void UseItem()
    {
        Charges--;
        // Value drops by one charge's worth and is clamped at 0, so it never goes negative.
        Value -= valuePerCharge;
        if (Value < 0)
        {
            Value = 0;
        }

        // Removal is queued as an event rather than done here, so the rest of UseItem still runs
        // on this item.
        if (Charges <= 0)
        {
            EventManager.AddEvent(new InventoryRemoveItemEvent(owner, this));
        }

        GameEventHandler mightHandler = EventManager.GetHandlerByType(typeof(MightHandler));
        // A new MightHandler is added only when none is registered, so repeated drinks share a
        // single handler.
        if (mightHandler == null)
        {
            EventManager.AddHandler(new MightHandler());
        }

        GameEventHandler firstStrikeHandler = EventManager.GetHandlerByType(typeof(OnceOffFirstStrikeHandler));
        if (firstStrikeHandler == null)
        {
            // The one-off first strike handler is skipped if one already exists or if the player
            // already has either first-strike effect.
            if(!GameManager.player.Effects.CheckEffect(typeof(OnceOffFirstStrikeEffect)) && !GameManager.player.Effects.CheckEffect(typeof(FirstStrikeEffect)))
            {
                EventManager.AddHandler(new OnceOffFirstStrikeHandler());
            }
        }

        GameManager.player.Effects.AddEffectInstance(typeof(PetrifyExperienceEffect), new PetrifyExperienceEffect(GameManager.player.Effects, 1));

        GameManager.player.TakeNonLethalDamage(9999);

        EventManager.AddEvent(new AudioPotionQuaffEvent(0.0f));
        base.UseItem();
    }
}
