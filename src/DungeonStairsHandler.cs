/// <summary>
/// Builds linked stair pairs and moves the player through them. On spawn, an end that already holds
/// stairs is moved to a random suitable spot. Then one stairs object is placed at the start,
/// pointing to the destination, and another at the destination, pointing back. Taking stairs
/// switches the current grid and queues a MoveEvent to the stored destination.
/// </summary>
public class DungeonStairsHandler : GameEventHandler
{

	public DungeonStairsHandler() : base(0)
    {
		typeList.Add(typeof(DungeonStairsSpawnEvent));
		typeList.Add(typeof(DungeonStairsEvent));
	}


	public virtual void ProcessGameEvent(DungeonStairsSpawnEvent _event)
    {

		//First make sure that we're not attempting to put any items on another item (because that causes problems)
		foreach(PickupBase pb in _event.parentLevel.GetPickupList(_event.gridX, _event.gridY))
        {
			// Only the exact DungeonStairsInteraction type counts; the first match relocates this
			// end once and the loop stops.
			if (pb.GetType() == typeof(DungeonStairsInteraction))
            {
				GridPos newGP = _event.parentLevel.FindRandomSuitableItemPos(new GridPos(_event.gridX, _event.gridY));
				_event.gridX = newGP.x;
				_event.gridY = newGP.y;
				break;
			}
		}

		//Then do the same for our destination
		foreach(PickupBase pb in _event.destinationGrid.GetPickupList(_event.destinationPosition.x, _event.destinationPosition.y))
        {
			if (pb.GetType() == typeof(DungeonStairsInteraction))
            {
				GridPos newGP = _event.destinationGrid.FindRandomSuitableItemPos(_event.destinationPosition);
				_event.destinationPosition.x = newGP.x;
				_event.destinationPosition.y = newGP.y;
				break;
			}
		}
		

		DungeonStairsInteraction stairs1, stairs2 = new DungeonStairsInteraction(_event.parentLevel, _event.destinationGrid, _event.destinationPosition);
		// Stairs placed in a different level get the StairsUp graphic; on the same level both ends
		// keep the default StairsDown.
		if (_event.destinationGrid != _event.parentLevel)
        {
			stairs1 = new DungeonStairsInteraction(_event.destinationGrid, _event.parentLevel, new GridPos(_event.gridX, _event.gridY), CustomTileGraphic.StairsUp);
		}else{
			stairs1 = new DungeonStairsInteraction(_event.destinationGrid, _event.parentLevel, new GridPos(_event.gridX, _event.gridY));
		}
		stairs2.PlaceInGrid(_event.parentLevel, _event.gridX, _event.gridY);
		// Only the start-side stairs can be secret.
		stairs2.isSecret = _event.isSecret;
		stairs1.PlaceInGrid(_event.destinationGrid, _event.destinationPosition.x, _event.destinationPosition.y);
	}



	public virtual void ProcessGameEvent(DungeonStairsEvent _event)
    {
		GameManager.gridManager.SetCurrentGrid(_event.stairs.destination);
		
		MoveEvent moveEvent = new MoveEvent(_event.stairs.destPos.x, _event.stairs.destPos.y);
		
		// If the move's source already equals its target, source x is shifted one cell so that the
		// two differ.
		if (moveEvent.sourceXGridPos == moveEvent.xGridPos && moveEvent.sourceYGridPos == moveEvent.yGridPos)
        {
			moveEvent.sourceXGridPos--;
        }

		EventManager.AddEvent(moveEvent);
	}
}
