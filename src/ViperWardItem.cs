/// <summary>
/// A store-bought oil that can be kept in the locker and grants poison immunity while held. Adding
/// it cures a current poison, and removing it takes the immunity away.
/// </summary>
public class ViperWardItem : InventoryItem
{
    public ViperWardItem()
        : base(
        15,
        65,
        TextManager.getTextManager().GetText("InvItemName_ViperWard"),
        "textures/Bang",
        InventoryItemType.Oil | InventoryItemType.StoreBought)
    {
        // Lockerable is added on top of the flags passed to the base constructor.
        itemType |= InventoryItemType.Lockerable;

        description = TextManager.getTextManager().GetText("InvItemDescription_ViperWard");
        explanation = TextManager.getTextManager().GetText("InvItemExplanation_ViperWard");

        SetAllSpriteNumbers(19457);

        AddedEffects.AddEffect(typeof(ImmunePoisonEffect_player));
    }

    public override void AddedToInventory(PlayerObject _player)
    {
        // The cure event is queued only when a poison effect is present.
        if (_player.Effects.CheckEffect(typeof(PoisonPlayerEffect)))
            EventManager.AddEvent(new PlayerPoisonCureEvent(_player, CureTypeEnum.Unknown));

        // Applied to the player directly, besides being listed in AddedEffects.
        _player.Effects.AddEffect(typeof(ImmunePoisonEffect_player));
        base.AddedToInventory(_player);
    }

    public override void RemovedFromInventory(PlayerObject _player)
    {
        // Removed directly before the base removal runs.
        _player.Effects.RemoveEffect(typeof(ImmunePoisonEffect_player));
        base.RemovedFromInventory(_player);
    }


}
