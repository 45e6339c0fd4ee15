/// <summary>
/// Event from the slider notch. The clickDown flag is true on press and false on release.
/// </summary>
public class SlideScrollEvent : GameEvent
{
	public SlideSelector parent;

	public bool clickDown;

	public SlideScrollEvent(SlideSelector _parent, bool _clickDown)
	{
		parent = _parent;
		clickDown = _clickDown;
		storeEvent = false;
	}
}
