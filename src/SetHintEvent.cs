using UnityEngine;

/// <summary>
/// Data overwrite event to set hints that are spoken in the Shut In screens
/// </summary>
public class SetHintEvent : GameEvent
{
	public SetHintEvent( int _newHint )
	{
		// save hint
		newHint = _newHint;
		// A numbered hint starts with an empty string, so the number is what picks the hint.
		newHintString = string.Empty;

		// dont need to be able to save this
		storeEvent = false;
	}

	public int newHint;
	public string newHintString;

}
