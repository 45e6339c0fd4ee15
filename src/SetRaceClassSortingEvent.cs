using System.Xml.Serialization;

using UnityEngine;

/// <summary>
/// Game event to pass to recruitment panel to ask it switch sorting order of NextRecruit pool
/// </summary>
public class SetRaceClassSortingEvent : GameEvent
{

	/// <summary>
	/// Event constructor. Set the flag for the recruit pool to be either Sorted or random
	/// </summary>
	/// <param name="_sortingOn">If set to <c>true</c> then NextRecruit pool is Sorted.</param>
	public SetRaceClassSortingEvent( bool _sortingOn )
	{
		// When true, the recruit pool is sorted. When false, it is random.
		sortingOn = _sortingOn;
		
		storeEvent = false;
	}

	public bool sortingOn;

}
