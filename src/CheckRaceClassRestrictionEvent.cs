/// <summary>
/// Event with no data and flagged not to be stored. Its ToString appends a fixed description to the
/// base text.
/// </summary>
public class CheckRaceClassRestrictionEvent : GameEvent {

	public CheckRaceClassRestrictionEvent() {

		storeEvent = false;

	}

	public override string ToString() {

		return base.ToString() + "Checking whether this race or class is restricted";

	}

}
