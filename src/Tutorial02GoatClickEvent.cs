/// <summary>
/// Event handed to the tutorial 02 goat's pacifist effect, created with storeEvent off.
/// </summary>
public class Tutorial02GoatClickEvent:GameEvent {
	
	public Tutorial02GoatClickEvent () {
		storeEvent = false;
	}
}
