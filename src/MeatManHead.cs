/// <summary>
/// Monster head item, the drop of MeatManBoss, built from fixed values.
/// </summary>
public class MeatManHead : MonsterHeadItem
{
    public MeatManHead() : base(350, -1, TextManager.getTextManager().GetText("InvItemName_MeatManHead"), "textures/vampire", InventoryItemType.Potion)
    {
        SetAllSpriteNumbers(14338);
    }
}
