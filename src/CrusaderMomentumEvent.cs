/// <summary>
/// Carries no data; only its type distinguishes it.
/// </summary>
public class CrusaderMomentumEvent : GameEvent
{
	public CrusaderMomentumEvent()
	{
	}
}
