using System.Xml.Serialization;

using UnityEngine;

/// <summary>
/// Set Up the Multiplier Challenge
/// </summary>
public class SetupMultiplierDungeon : GameEvent
{
	public SetupMultiplierDungeon()
	{
		// This event is not stored.
		storeEvent = false;
	}
}
