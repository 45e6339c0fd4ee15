/// <summary>
/// Event with no data, flagged not to be stored.
/// </summary>
public class CheckSavedLoginEvent : GameEvent {

	public CheckSavedLoginEvent() {

		storeEvent = false;

	}
}
