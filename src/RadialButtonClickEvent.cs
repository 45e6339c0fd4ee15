/*
 * Carries the clicked radial button and its item; the button-only overload leaves the item null.
 * Both overloads mark the event as not stored.
 */
using UnityEngine;

public class RadialButtonClickEvent : GameEvent
{
	public ButtonBase button;
	public InventoryItem item;

	public RadialButtonClickEvent(ButtonBase _button, InventoryItem _item)
	{
		button = _button;
		item = _item;
		storeEvent = false;
	}// end RadialButtonClickEvent()

	public RadialButtonClickEvent(ButtonBase _button)
	{
		button = _button;
		item = null;
		storeEvent = false;
	}// end RadialButtonClickEvent()
}//end class
