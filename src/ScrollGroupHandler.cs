/*
 * Routes scroll-button events to ScrollingGroup.Scroll. It routes scrollbar press and release to
 * ClickedDown, which also records where the bar started.
 */
using UnityEngine;

public class ScrollGroupHandler : GameEventHandler
{
	public ScrollGroupHandler() : base(1)
	{
		typeList.Add(typeof(UIScrollEvent));
		typeList.Add(typeof(ScrollbarMouseEvent));
	}

	public virtual void ProcessGameEvent(ScrollbarMouseEvent _event)
	{
		_event.parent.ClickedDown = _event.clickDown;
	}

	public virtual void ProcessGameEvent(UIScrollEvent _event)
	{
		_event.group.Scroll(_event.amount);
	}
}
