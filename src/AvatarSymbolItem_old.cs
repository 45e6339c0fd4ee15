/*
 * Locked, lockerable inventory item hidden from the codex that stores damage charges fed by its
 * own handler. Adding it to an inventory registers a new AvatarSymbolHandler and adds physical and
 * magic resist instances built with 9; removal unregisters the handler and removes instances built
 * with the same arguments. Using it converts the stored charges into a berserk effect, then resets
 * charges and conversion value.
 */
using UnityEngine;

public class AvatarSymbolItem_old : InventoryItem
{
    /// <summary>
    /// Created fresh on each AddedToInventory and removed from EventManager on removal; null until
    /// the first add.
    /// </summary>
    AvatarSymbolHandler handler;
    public int damageCharges;

    public AvatarSymbolItem_old() : base(50, 100, TextManager.getTextManager().GetText("InvItemName_AvatarSymbol"), "textures/Bang", InventoryItemType.Locked)
    {
        showCodex = false;
        itemType |= InventoryItemType.Lockerable;
        description = TextManager.getTextManager().GetText("InvItemDescription_AvatarSymbol");
        explanation = string.Format(TextManager.getTextManager().GetText("InvItemExplanation_AvatarSymbol"), 0);
        hueShift = 0.5f;
        SetAllSpriteNumbers(9219);
    }

    public override void AddedToInventory(PlayerObject _player)
    {
        handler = new AvatarSymbolHandler(this);
        EventManager.AddHandler(handler);
        // Removal passes new instances built with identical arguments, so these constructor values
        // must stay in step with RemovedFromInventory.
        PhysicalResistEffect physicalEffect = new PhysicalResistEffect(_player.Effects, 9, GameManager.player.MaxResistance);
        _player.Effects.AddEffectInstance(typeof(PhysicalResistEffect), physicalEffect);
        MagicResistEffect magicEffect = new MagicResistEffect(_player.Effects, 9, GameManager.player.MaxResistance);
        _player.Effects.AddEffectInstance(typeof(MagicResistEffect), magicEffect);
        base.AddedToInventory(_player);
    }

    public override void RemovedFromInventory(PlayerObject _player)
    {
        EventManager.RemoveHandler(handler);
        PhysicalResistEffect physicalEffect = new PhysicalResistEffect(_player.Effects, 9, GameManager.player.MaxResistance);
        _player.Effects.RemoveEffectInstance(typeof(PhysicalResistEffect), physicalEffect);
        MagicResistEffect magicEffect = new MagicResistEffect(_player.Effects, 9, GameManager.player.MaxResistance);
        _player.Effects.RemoveEffectInstance(typeof(MagicResistEffect), magicEffect);
        base.RemovedFromInventory(_player);
    }

    public override void UseItem()
    {
        // An existing berserk effect is removed before the new one, built from the current
        // charges, is added.
        if (owner.Effects.CheckEffect(typeof(PlayerBerserkEffect)))
        {
            owner.Effects.RemoveEffect(typeof(PlayerBerserkEffect));
        }
        owner.Effects.AddEffectInstance(typeof(PlayerBerserkEffect), new PlayerBerserkEffect(owner.Effects, damageCharges));
        // Charges are spent: reset to 0, with conversion value set to 1, the same floor the
        // handler clamps to.
        damageCharges = 0;
        conversionValue = 1;
        SetExplanation();
        // A might load animation at the owner's grid cell and a buff audio event are queued before
        // the base use runs.
        EventManager.AddEvent(new AnimMightLoadEvent(new GridPos(owner.GridPosX, owner.GridPosY), 0.01f));
        EventManager.AddEvent(new AudioBuffEvent(0));
        base.UseItem();
    }

    public void SetExplanation()
    {
        // Formats the current charge count into the explanation text and queues a tab-panel
        // refresh so the new text is shown.
        explanation = string.Format(TextManager.getTextManager().GetText("InvItemExplanation_AvatarSymbol"), damageCharges);
        EventManager.AddEvent(new UIRefreshTabPanelsEvent());
    }
}
