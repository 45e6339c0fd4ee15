/// <summary>
/// A physical item that gives a KnockBackEffect of 25 while held. AddedToInventory registers the
/// effect under its type. RemovedFromInventory passes a new effect with the same value 25 to
/// RemoveEffectInstance, so the two values must be changed together.
/// </summary>
public class BearMaceItem : InventoryItem
{
    public BearMaceItem() : base(12, 35, TextManager.getTextManager().GetText("InvItemName_BearMace"), "textures/Bang", InventoryItemType.Physical)
    {
        description = TextManager.getTextManager().GetText("InvItemDescription_BearMace");
        explanation = TextManager.getTextManager().GetText("InvItemExplanation_BearMace");

        SetAllSpriteNumbers(19458);
    }

    public override void AddedToInventory(PlayerObject _player)
    {
        KnockBackEffect effect = new KnockBackEffect(_player.Effects, 25);
        _player.Effects.AddEffectInstance(typeof(KnockBackEffect), effect);
        base.AddedToInventory(_player);
    }

    public override void RemovedFromInventory(PlayerObject _player)
    {
        KnockBackEffect effect = new KnockBackEffect(_player.Effects, 25);
        _player.Effects.RemoveEffectInstance(typeof(KnockBackEffect), effect);
        base.RemovedFromInventory(_player);
    }
}
