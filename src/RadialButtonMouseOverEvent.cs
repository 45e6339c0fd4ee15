/*
 * Carries the hovered radial button and its item; the button-only overload leaves the item null.
 * Both overloads mark the event as not stored.
 */
using UnityEngine;

public class RadialButtonMouseOverEvent : GameEvent
{
	public ButtonBase button;
	public InventoryItem item;

	public RadialButtonMouseOverEvent(ButtonBase _button, InventoryItem _item)
	{
		button = _button;
		item = _item;
		storeEvent = false;
	}// end RadialButtonMouseOverEvent()

	public RadialButtonMouseOverEvent(ButtonBase _button)
	{
		button = _button;
		item = null;
		storeEvent = false;
	}// end RadialButtonMouseOverEvent()
}//end class
