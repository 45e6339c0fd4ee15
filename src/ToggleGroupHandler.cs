/// <summary>
/// Answers ToggleGroupClickEvent by having the event's group turn off every member except the
/// clicked button.
/// </summary>
public class ToggleGroupHandler : GameEventHandler
{
	public ToggleGroupHandler() : base(1)
	{
		typeList.Add(typeof(ToggleGroupClickEvent));
	}
	
	public virtual void ProcessGameEvent(ToggleGroupClickEvent _event)
	{
		_event.group.ToggleOtherButtonsOff(_event.button);
	}
}
