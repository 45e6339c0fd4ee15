/// <summary>
/// Event pairing a player with a new level number, which ToString appends to the base text.
/// </summary>
public class ChangeLevelNumberEvent : GameEvent 
{
    public PlayerObject player;
    public int level;

	public ChangeLevelNumberEvent( PlayerObject _player, int _level ) 
	{
        player = _player;
        level = _level;
	}

    public override string ToString()
    {
        return base.ToString() + " Player is now Level " + level;
    }
}
