/// <summary>
/// Event carrying the ButtonBase of a convert-button click.
/// </summary>
public class ConvertButtonClickEvent : GameEvent
{
	public ButtonBase button;

	public ConvertButtonClickEvent(ButtonBase _button)
	{
		this.button = _button;
	}
}
