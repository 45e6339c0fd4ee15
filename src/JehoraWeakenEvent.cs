/// <summary>
/// Marker event that JehoraJeheyuHandler turns into a queued PlayerWeakenEvent.
/// </summary>
public class JehoraWeakenEvent : GameEvent
{
	public JehoraWeakenEvent()
	{
	}
	public override string ToString()
	{
		return base.ToString() + " weaken punishment, Jehora";
	}
}
