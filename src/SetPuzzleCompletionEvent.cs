using System;

/// <summary>
/// Event to make a connection between a puzzle and a quest
/// </summary>
public class SetPuzzleCompletionEvent : GameEvent
{
	/// <summary>
	/// Default constructor
	/// </summary>
	public SetPuzzleCompletionEvent()
		:base()
	{
	}

	/// <summary>
	/// Set the dungeon type so we can alert quests we've completed a puzzle tied to this dungeon
	/// </summary>
	/// <param name="_dungeonType">dungeon class name</param>
	public SetPuzzleCompletionEvent( Type _dungeonType )
	{
		// The type is wrapped so it can be written out as a string.
		dungeonType = new TypeWrapper( _dungeonType );
	}

	public TypeWrapper dungeonType;

	// properties
	public TypeWrapper DungeonType
	{
		get{ return dungeonType; }
		set{ dungeonType = value; }
	}

	public override string ToString()
	{
		return base.ToString() + " marking puzzle tied to dungeon " + dungeonType.TypeString;
	}
}
