/*
 * Keeps a set of toggle buttons so that turning one on turns the others off. AddButton registers a
 * ToggleGroupClickEvent on each button's toggle mouse event, and ToggleGroupHandler answers it by
 * calling ToggleOtherButtonsOff. With FireToggleOff set, state changes go through each button's
 * toggle FireEvent and queue its events; otherwise only the flag changes, and RefreshAll redraws.
 */
using System.Collections.Generic;
using UnityEngine;

public class ToggleButtonGroup
{
	protected List<ToggleButton> buttons;
	protected bool fireToggleOff = true;
	
	public ToggleButtonGroup()
	{
		buttons = new List<ToggleButton>();
	}
	
	public int Count
	{
		get{return buttons.Count;}
	}
	
	public bool FireToggleOff
	{
		get{return fireToggleOff;}
		set{fireToggleOff = value;}
	}
	
	public void AddButton(ToggleButton _button)
	{
		buttons.Add(_button);
		// The toggle event is a MouseEventType, so the click event is queued whenever the button
		// flips, either on or off.
		_button.AddEvent(_button.ToggleEventType, typeof(ToggleGroupClickEvent), new object[]{this, _button});
	}
	
	public void RemoveButton(ToggleButton _button)
	{
		buttons.Remove(_button);
		_button.RemoveEvent(_button.ToggleEventType, typeof(ToggleGroupClickEvent));
	}
	
	public void ToggleOtherButtonsOff(ToggleButton _button)
	{
		for(int i=0; i<buttons.Count; i++)
		{
			if(buttons[i] != null)
			{
				if(buttons[i] != _button)
				{
					if(fireToggleOff)
						buttons[i].FireEvent(MouseEventToggles.toggledOff);
					else
						buttons[i].ToggledOn = false;
				}
			}
			else
			{
				// Null entries are dropped as found; stepping i back re-checks the entry that
				// moved into the freed slot.
				buttons.RemoveAt(i);
				i--;
			}
		}
		RefreshAll();
	}
	
	public void ToggleButtonOn(ToggleButton _button)
	{
		int buttonIndex = -1;
		for(int i=0; i<buttons.Count; i++)
		{
			if(buttons[i] != null)
			{
				if(buttons[i] != _button)
				{
					if(fireToggleOff)
						buttons[i].FireEvent(MouseEventToggles.toggledOff);
					else
						buttons[i].ToggledOn = false;
				}
				else
					buttonIndex = i;
			}
			else
			{
				buttons.RemoveAt(i);
				i--;
			}
		}
		if(buttonIndex >= 0)
		{
			if(fireToggleOff)
				buttons[buttonIndex].FireEvent(MouseEventToggles.toggledOn);
			else
				buttons[buttonIndex].ToggledOn = true;
		}
		RefreshAll();
	}
	
	public void ToggleAllOff()
	{
		for(int i=0; i<buttons.Count; i++)
		{
			if(buttons[i] != null)
			{
				if(fireToggleOff)
					buttons[i].FireEvent(MouseEventToggles.toggledOff);
				buttons[i].ToggledOn = false;
				buttons[i].MouseOut();
			}
			else
			{
				buttons.RemoveAt(i);
				i--;
			}
		}
	}
	
	public void RefreshAll()
	{
		for(int i=0; i<buttons.Count; i++)
		{
			if(buttons[i] != null)
			{
				buttons[i].MouseOut();
			}
			else
			{
				buttons.RemoveAt(i);
				i--;
			}
		}
	}
}
