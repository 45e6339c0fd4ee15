/// <summary>
/// Game event with no payload whose ToString appends a label for Jehora's health punishment.
/// </summary>
public class JehoraHealthEvent : GameEvent
{
	public override string ToString()
	{
		return base.ToString() + " health punishment, Jehora";
	}
}
