/// <summary>
/// Ingredient inventory item with a localized FrostRoot name and description, hidden from the
/// codex, using sprite 25615 throughout.
/// </summary>
public class WitchIngredient01Item : InventoryItem {
    public WitchIngredient01Item()
        : base(0, -1, TextManager.getTextManager().GetText("InvItemName_FrostRoot"), "textures/ManaPotion", InventoryItemType.Ingredient) {
        showCodex = false;
        description = TextManager.getTextManager().GetText("InvItemDescription_FrostRoot");
        SetAllSpriteNumbers(25615);
    }
}
