/*
 * Event carrying the name for a new profile, read from a TextInput or given directly.
 */
using UnityEngine;

public class CreateNewProfileEvent : GameEvent
{
	public string profileName;

	public CreateNewProfileEvent(TextInput _input)
	{
		profileName = _input.GetText();
	}

	public CreateNewProfileEvent(string _input)
	{
		profileName = _input;
	}
}
