/// <summary>
/// Event carrying a player and a wall count, both set once at construction.
/// </summary>
public class BinlorWallBlastEvent : GameEvent
{
	public PlayerObject player;
	public int numWalls;
	public BinlorWallBlastEvent(PlayerObject _player, int _numWalls)
	{
		this.player = _player;
		this.numWalls = _numWalls;
	}
}
