/// <summary>
/// Head inventory item for the wraith, built with fixed base arguments, name text, texture and one
/// sprite number.
/// </summary>
public class WraithHead : MonsterHeadItem
{
    public WraithHead() : base(350, -1, TextManager.getTextManager().GetText("InvItemName_WraithHead"), "textures/vampire", InventoryItemType.Head)
    {

        SetAllSpriteNumbers(15366);
    }
}
