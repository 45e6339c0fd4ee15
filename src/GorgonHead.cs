/// <summary>
/// Head-slot monster item with a localized name and one sprite number for all sprites.
/// </summary>
public class GorgonHead : MonsterHeadItem
{
    public GorgonHead() :
        base(350, -1, TextManager.getTextManager().GetText("InvItemName_GorgonHead"), "textures/vampire", InventoryItemType.Head)
    {
        SetAllSpriteNumbers(14348);
    }
}
