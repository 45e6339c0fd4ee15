/// <summary>
/// Pairs a ScrollingGroup with an int amount, leaving storeEvent at its default.
/// </summary>
public class UIScrollEvent:GameEvent 
{
	public ScrollingGroup group;
	public int amount;
	
	public UIScrollEvent (ScrollingGroup _group,int _amount) 
	{
		group = _group;
		amount = _amount;
	}	
}
