/// <summary>
/// Event from a slider brace button. The change is -1 for the left brace and +1 for the right.
/// </summary>
public class SlideChangeEvent : GameEvent
{
	public SlideSelector parent;

	public int change;

	public SlideChangeEvent(SlideSelector _parent, int _change)
	{
		parent = _parent;
		change = _change;
		storeEvent = false;
	}
}
