/// <summary>
/// Names the group and button of a grouped toggle click; storeEvent is off.
/// </summary>
public class ToggleGroupClickEvent : GameEvent
{
	public ToggleButtonGroup group;
	public ToggleButton button;
	
	public ToggleGroupClickEvent(ToggleButtonGroup _group, ToggleButton _button)
	{
		group = _group;
		button = _button;
        storeEvent = false;
	}
}
