/// <summary>
/// A key item of magic type, hidden from the codex, built with base arguments 0 and -1 and
/// localized texts; it defines no use behaviour.
/// </summary>
public class TransmuterIceHeartItem : InventoryItem {
    public TransmuterIceHeartItem() : base(0, -1, TextManager.getTextManager().GetText("InvItemName_IceHeart"), "textures/Bang", InventoryItemType.KeyItem | InventoryItemType.Magic) {
        showCodex = false;
        description = TextManager.getTextManager().GetText("InvItemDescription_IceHeart");
        explanation = TextManager.getTextManager().GetText("InvItemExplanation_IceHeart");
        SetAllSpriteNumbers(19468);
    }
}
