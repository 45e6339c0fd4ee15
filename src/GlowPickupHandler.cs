/// <summary>
/// For GlowSpawnEvent it creates an over- or under-fog glow pickup and places it in the event's
/// level; for GlowPickupEvent it removes the item from the current grid, then kills it.
/// </summary>
public class GlowPickupHandler : GameEventHandler
{
	public GlowPickupHandler() : base(2)
	{
		typeList.Add(typeof(GlowSpawnEvent));
		typeList.Add(typeof(GlowPickupEvent));
	}
	
	public virtual void ProcessGameEvent(GlowPickupEvent _event)
	{
		GameManager.gridManager.CurrentGrid.RemovePickup(_event.item.gridX, _event.item.gridY, _event.item);
		
		_event.item.Kill();
	}
	
	
	public virtual void ProcessGameEvent(GlowSpawnEvent _event)
	{
		PickupBase item;
		
		if (_event.aboveFog)
		{
			item = new GlowOverFogPickup();
		}
		else
		{
			item = new GlowUnderFogPickup();
		}
		
		// A gridX of -1 asks for a random clear cell; the event's own coordinates are overwritten
		// with it.
		if (_event.gridX == -1)
		{
			GridPos randomClearPos = _event.parentLevel.GetRandomClearGridPos();
			_event.gridX = randomClearPos.x;
			_event.gridY = randomClearPos.y;
		}
		item.PlaceInGrid(_event.parentLevel, _event.gridX, _event.gridY);	
	}
}
