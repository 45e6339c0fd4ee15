/*
 * Event that carries a ScrollingGroup and whether its scrollbar was pressed (true) or released
 * (false).
 */
using UnityEngine;

public class ScrollbarMouseEvent : GameEvent
{
	public ScrollingGroup parent;

	public bool clickDown;

	public ScrollbarMouseEvent(ScrollingGroup _parent, bool _clickDown)
	{
		parent = _parent;
		clickDown = _clickDown;
		storeEvent = false;
	}
}
