/// <summary>
/// Carries a key code string and the inventory it applies to.
/// </summary>
public class InventoryTrySetHotkeyEvent : GameEvent
{
	public string keyCode;
	public Inventory inventory;

	public InventoryTrySetHotkeyEvent(string _keyCode, Inventory _inventory) : base()
	{
		keyCode = _keyCode;
		inventory = _inventory;

		storeEvent = false;
	}
}
