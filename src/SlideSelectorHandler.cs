/// <summary>
/// Routes slider events to their SlideSelector. SlideScrollEvent sets its drag flag, and
/// SlideChangeEvent steps it through MoveSlider.
/// </summary>
public class SlideSelectorHandler : GameEventHandler
{
	public SlideSelectorHandler() : base(1)
	{
		typeList.Add(typeof(SlideScrollEvent));
		typeList.Add(typeof(SlideChangeEvent));
	}

	public virtual void ProcessGameEvent(SlideScrollEvent _event)
	{
		_event.parent.ClickedDown = _event.clickDown;
	}

	public virtual void ProcessGameEvent(SlideChangeEvent _event)
	{
		_event.parent.MoveSlider(_event.change);
	}
}
