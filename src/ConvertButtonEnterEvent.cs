/// <summary>
/// Event carrying the ButtonBase the pointer entered on convert.
/// </summary>
public class ConvertButtonEnterEvent : GameEvent
{
	public ButtonBase button;

	public ConvertButtonEnterEvent(ButtonBase _button)
	{
		this.button = _button;
	}
}
