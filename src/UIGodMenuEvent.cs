/// <summary>
/// GameEvent carrying the given GodBase, with storeEvent set false.
/// </summary>
public class UIGodMenuEvent:GameEvent 
{
	public GodBase god;
	
	public UIGodMenuEvent (GodBase _god) 
	{
		god = _god;
		storeEvent = false;
	}
}
