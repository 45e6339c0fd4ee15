/// <summary>
/// Payload-free event that clears storeEvent and labels itself as an arena sign.
/// </summary>
public class ArenaStartEvent04 : GameEvent {

	public ArenaStartEvent04 (){
		storeEvent = false;
	}

	public override string ToString ()
	{
		return base.ToString() + "naga arena sign ";
	}
}
