/// <summary>
/// Carries the seal to spend and the chosen shop to TranslocationSealClickHandler, which performs
/// the translocation.
/// </summary>
public class TranslocateItemEvent : GameEvent {
    public InventoryItem translocationSeal;
    public ShopInteraction shop;

    public TranslocateItemEvent(InventoryItem _translocationSeal, ShopInteraction _shop) {
        translocationSeal = _translocationSeal;
        shop = _shop;
    }
}
