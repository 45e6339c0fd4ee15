/// <summary>
/// Event pairing a text string with its button, with storeEvent set to false.
/// </summary>
public class ShowMouseOverButtonEvent : GameEvent
{
	public string text;

	public ButtonBase button;

	public ShowMouseOverButtonEvent(string _text, ButtonBase _button) : base()
	{
		this.text = _text;
		this.button = _button;
		this.storeEvent = false;
	}
}
