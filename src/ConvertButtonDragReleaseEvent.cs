/// <summary>
/// Event carrying the ButtonBase of a convert-button drag release.
/// </summary>
public class ConvertButtonDragReleaseEvent : GameEvent
{
	public ButtonBase button;

	public ConvertButtonDragReleaseEvent(ButtonBase _button)
	{
		this.button = _button;
	}
}
