/// <summary>
/// A parameterless event whose constructor turns storeEvent off.
/// </summary>
public class Tutorial03GolemClickEvent:GameEvent {
	
	public Tutorial03GolemClickEvent () {
		storeEvent = false;
	}
}
