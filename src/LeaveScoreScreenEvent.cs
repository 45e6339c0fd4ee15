/// <summary>
/// Data-free event whose ToString adds a fixed phrase to the base text.
/// </summary>
public class LeaveScoreScreenEvent : GameEvent
{
	public LeaveScoreScreenEvent()
	{
	}

	public override string ToString()
	{
		return base.ToString() + " Bye bye score screen ";
	}
}
