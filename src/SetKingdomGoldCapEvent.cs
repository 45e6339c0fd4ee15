using UnityEngine;

/// <summary>
/// Event to set value for max gold kingdom can hold between end-battles
/// </summary>
public class SetKingdomGoldCapEvent : GameEvent
{
	/// <summary>
	/// This empty constructor leaves the cap at 0 and storeEvent at its default. It is there for
	/// serialisation.
	/// </summary>
	public SetKingdomGoldCapEvent()
	{
	}

	/// <summary>
	/// Constructor, set the cap to the specified amount
	/// </summary>
	/// <param name="_goldCap">New cap of gold </param>
	public SetKingdomGoldCapEvent( int _goldCap )
	{
		// The cap limits the gold a kingdom can hold between end battles.
		goldCap = _goldCap;

		// don't need to store as we can generate this at runtime
		storeEvent = false;
	}

	// Specified gold cap
	public int goldCap;

	// properties
	public int GoldCap
	{
		get{ return goldCap; }
		set{ goldCap = value; }
	}

}
