/// <summary>
/// Game event with no payload whose ToString appends a label for Jehora's corrode punishment.
/// </summary>
public class JehoraCorrodeEvent : GameEvent
{
	public override string ToString()
	{
		return base.ToString() + " corrode punishment, Jehora";
	}
}
