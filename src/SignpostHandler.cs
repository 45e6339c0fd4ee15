/*
 * Handles SignpostSpawnEvent by building a SignpostInteraction that holds the event's message and
 * placing it on the event's level. A gridX of -1 means no cell was given, so a random clear cell
 * of the current grid is written back into the event first.
 */
using UnityEngine;

public class SignpostHandler : GameEventHandler
{
	public SignpostHandler() : base()
	{
		this.typeList.Add(typeof(SignpostSpawnEvent));
	}

	public virtual void ProcessGameEvent(SignpostSpawnEvent _event)
	{
		SignpostInteraction signpostInteraction = new SignpostInteraction(_event.parentLevel, _event.message);
		if (_event.gridX == -1)
		{
			GridPos randomClearGridPos = GameManager.gridManager.CurrentGrid.GetRandomClearGridPos();
			_event.gridX = randomClearGridPos.x;
			_event.gridY = randomClearGridPos.y;
		}
		signpostInteraction.PlaceInGrid(_event.parentLevel, _event.gridX, _event.gridY);
	}
}
