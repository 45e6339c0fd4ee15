using UnityEngine;

/// <summary>
/// Event to set value for player’s gold
/// </summary>
public class SetKingdomGoldEvent : GameEvent
{
	/// <summary>
	/// Default constructor, set the amount to specified amount
	/// </summary>
	/// <param name="_gold">amount of gold to set at </param>
	public SetKingdomGoldEvent( int _gold )
	{
		// This replaces the player's gold with the amount given, rather than adding to it.
		gold = _gold;

		// don't need to store as we can generate this at runtime
		storeEvent = false;
	}

	// Specified amount of gold
	public int gold;
}
