/// <summary>
/// Holds an old and a new XP value in private fields; storeEvent is false.
/// </summary>
public class UIPlayerXPEvent:GameEvent 
{
	private int oldXP;
	private int newXP;
	
	public UIPlayerXPEvent (int _oldXP,int _newXP) 
	{
		oldXP = _oldXP;
		newXP = _newXP;
		storeEvent = false;
	}
}
