/*
 * Holds a dungeon Type in a private field; storeEvent is false.
 */
using System;

public class UIShowCompletedPuzzleEvent:GameEvent 
{
	private Type dungeonType;
	
	public UIShowCompletedPuzzleEvent (Type _dungeonType) 
	{
		dungeonType = _dungeonType;
		storeEvent = false;
	}
	
}
