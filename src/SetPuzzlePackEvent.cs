using System.Collections.Generic;

using UnityEngine;

public class SetPuzzlePackEvent : GameEvent
{
	public SetPuzzlePackEvent( List<PuzzleBase> _puzzleList )
	{
		// The list is kept by reference, so later changes to it show through this event.
		puzzleList = _puzzleList;

		// don't need to store as we can generate this at runtime
		storeEvent = false;
	}

	public List<PuzzleBase> puzzleList;

}
