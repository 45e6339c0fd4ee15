/*
 * An event that carries the name of the profile to restart with.
 */
using System;

[Serializable]
public class RestartWithProfileEvent : GameEvent
{
	public string profileName;

	public RestartWithProfileEvent(string _profileName)
	{
		profileName = _profileName;
	}
}
