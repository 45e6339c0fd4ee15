/// <summary>
/// Spawn request for a stairs pair: the start level and cell come from the base event, plus the
/// destination level, the destination position and whether the start-side stairs are secret.
/// </summary>
public class DungeonStairsSpawnEvent : SpawnPickupEventBase
{
	public GridLevel destinationGrid;
	public GridPos destinationPosition;
	public bool isSecret;

    public DungeonStairsSpawnEvent(GridLevel _startLevel, GridPos _startPos, GridLevel _destLevel, GridPos _destPos) : base(_startLevel, _startPos)
    {
        destinationGrid = _destLevel;
        destinationPosition = _destPos;
		isSecret = false;
	}

	public DungeonStairsSpawnEvent(GridLevel _startLevel, GridPos _startPos, GridLevel _destLevel, GridPos _destPos, bool _isSecret) : base(_startLevel, _startPos)
	{
		destinationGrid = _destLevel;
		destinationPosition = _destPos;
		isSecret = _isSecret;
	}
}
