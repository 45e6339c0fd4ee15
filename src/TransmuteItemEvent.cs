/// <summary>
/// Pairs the seal to spend with the inventory item to convert, for TransmutationSealClickHandler to
/// process.
/// </summary>
public class TransmuteItemEvent : GameEvent {
    public InventoryItem transmutationSeal;
    public InventoryItem transmuteItem;

    public TransmuteItemEvent(InventoryItem _transmutationSeal, InventoryItem _transmuteItem) {
        transmutationSeal = _transmutationSeal;
        transmuteItem = _transmuteItem;
    }
}
