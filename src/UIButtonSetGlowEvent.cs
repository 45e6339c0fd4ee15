/// <summary>
/// Pairs a ButtonBase with the glow state to apply; storeEvent is false.
/// </summary>
public class UIButtonSetGlowEvent:GameEvent 
{
	public ButtonBase button;
	public bool glowOn;
	
	public UIButtonSetGlowEvent (ButtonBase _button,bool _glowOn) 
	{
		button = _button;
		glowOn = _glowOn;
		storeEvent = false;
	}
}
