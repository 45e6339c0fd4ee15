/// <summary>
/// Head-slot monster item built with the values 350 and -1, a localized name and one sprite number
/// for all sprites; its inventory and use overrides simply defer to the base.
/// </summary>
public class GolemHead : MonsterHeadItem
{
    protected PlayerObject player;
    public GolemHead() :
        base(350, -1, TextManager.getTextManager().GetText("InvItemName_GolemHead"), "textures/vampire", InventoryItemType.Head)
    {
        SetAllSpriteNumbers(15360);
    }

    public override void AddedToInventory(PlayerObject _player)
    {
        base.AddedToInventory(_player);
    }
    public override void RemovedFromInventory(PlayerObject _player)
    {
        base.RemovedFromInventory(_player);
    }
    public override void UseItem()
    {
        base.UseItem();
    }
}
