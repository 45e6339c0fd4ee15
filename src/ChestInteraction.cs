/// <summary>
/// Pickup for a chest at a given index. Its pickup event type is UIAddChestPanel, and
/// CreateInfoPanel builds a ChestInfoPanel bound to this chest.
/// </summary>
public class ChestInteraction : PickupBase {

	public string itemName;
	public int index;

	public ChestInteraction(int _index) {
		spriteName = "textures/Shop";
		spriteNumber = 3076;
		pickupEventType = typeof (UIAddChestPanel);
		index = _index;
		depthPriority = 30;
		// Setup runs only after the sprite, pickup type, index and depth are assigned.
		Setup ();
	}

	public override string ToString () {

		return "Chest index : " + index;

	}

	public InfoPanelBase CreateInfoPanel() {

		ChestInfoPanel panel = ChestInfoPanel.CreateNew(this);

		return panel;

	}

}
