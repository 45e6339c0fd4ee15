/// <summary>
/// Event carrying the chest whose open button was released in ChestInfoPanel.
/// </summary>
public class ChestOpenEvent : GameEvent {

	public ChestInteraction item;

	public ChestOpenEvent (ChestInteraction _item) {

		item = _item;

	}

}
