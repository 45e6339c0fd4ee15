/// <summary>
/// Quest potion that heals by healthValue, restores manaValue and cures poison and mana burn, then
/// removes itself from its owner.
/// </summary>
public class SpiderPotionItem : InventoryItem
{
    public int healthValue;
    public int manaValue;

    public SpiderPotionItem()
        : base(15,
            50,
            TextManager.getTextManager().GetText("InvItemName_SpiderPotion"),
            "textures/ManaPotion",
            InventoryItemType.ItemUsable |
            InventoryItemType.ItemUsableOutOfCombat |
            InventoryItemType.ItemUsableMultiple)

    {
        // Both values start at 0, so the potion restores no health or mana until they are set.
        healthValue = 0;
        manaValue = 0;

        itemType |= InventoryItemType.Quest;

        description = string.Format(TextManager.getTextManager().GetText("InvItemDescription_SpiderPotion"), healthValue, manaValue);
        hueShift = 0.25f;

        SetAllSpriteNumbers(17409);

        usable = true;
        useType = InventoryItemUseInfo.USE_TYPE_PERSONAL | InventoryItemUseInfo.USE_TYPE_HOLDER_CONSUMED;
    }

    /// <summary>
    /// Call after changing healthValue or manaValue, because the constructor formatted the
    /// description with the values it had then.
    /// </summary>
    public void UpdateDescription()
    {
        description = string.Format(TextManager.getTextManager().GetText("InvItemDescription_SpiderPotion"), healthValue, manaValue);
    }

    public override void UseItem() {
        base.UseItem();

        GameManager.player.AddHealth(healthValue);

        // The poison cure is queued only when the player is poisoned, while the mana-burn cure is
        // queued on every use.
        if (GameManager.player.Effects.CheckEffect(typeof(PoisonPlayerEffect)))
        {
            EventManager.AddEvent(new PlayerPoisonCureEvent(owner, CureTypeEnum.SpiderPotion));
        }

        GameManager.player.AddMana(manaValue);
        EventManager.AddEvent(new PlayerManaBurnCureEvent(owner));

        EventManager.AddEvent(new AudioPotionQuaffEvent());
        // Removal from the owner's inventory is queued after all the effects.
        EventManager.AddEvent(new InventoryRemoveItemEvent(owner, this));
    }
}
