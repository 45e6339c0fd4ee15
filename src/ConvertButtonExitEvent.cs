/// <summary>
/// Event carrying the ButtonBase the pointer exited on convert.
/// </summary>
public class ConvertButtonExitEvent : GameEvent
{
	public ButtonBase button;

	public ConvertButtonExitEvent(ButtonBase _button)
	{
		this.button = _button;
	}
}
