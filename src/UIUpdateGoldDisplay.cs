/// <summary>
/// Adds to the displayed kingdom gold; a negative amount snaps the display to the real gold.
/// </summary>
public class UIUpdateGoldDisplay:GameEvent 
{
	public int addedAmount;
	
	public UIUpdateGoldDisplay (int _addedAmount) 
	{
		addedAmount = _addedAmount;
		storeEvent = false;
	}
	
}
