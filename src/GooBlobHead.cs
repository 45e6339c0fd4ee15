/// <summary>
/// Head-slot monster item with a localized name and one sprite number for all sprites.
/// </summary>
public class GooBlobHead : MonsterHeadItem
{
    public GooBlobHead() :
        base(350, -1, TextManager.getTextManager().GetText("InvItemName_GooBlobHead"), "textures/vampire", InventoryItemType.Head)
    {
        SetAllSpriteNumbers(15361);
    }
}
