/// <summary>
/// Event naming a god that can punish again; it holds only that god.
/// </summary>
public class GodCanPunishEvent : GameEvent
{
	public GodBase god;
	
	public GodCanPunishEvent(GodBase _god) : base()
	{
		god = _god;
	}

	public override string ToString()
	{
		return base.ToString() + god.ToString() + " can once again dole out punishments ";
	}
}
