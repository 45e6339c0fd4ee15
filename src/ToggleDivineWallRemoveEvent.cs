/// <summary>
/// Event carrying a wall-scoring flag, set once by its constructor.
/// </summary>
public class ToggleDivineWallRemoveEvent : GameEvent
{
	public bool wallScoring;
	
	public ToggleDivineWallRemoveEvent(bool _wallScoring)
	{
		wallScoring = _wallScoring;
	}
}
