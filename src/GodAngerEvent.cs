/// <summary>
/// Event carrying a player and a god, describing the god as angered.
/// </summary>
public class GodAngerEvent : GameEvent
{
	public PlayerObject player;
	public GodBase god;
	
	public GodAngerEvent(PlayerObject _player, GodBase _god) : base()
	{
		player = _player;
		god = _god;
	}

	public override string ToString()
	{
		return base.ToString() + god.ToString() + " has been angered through general means ";
	}
}
