/// <summary>
/// Asks for the speech bubble of the sign shown in the given signpost panel.
/// </summary>
public class UIShowSignSpeechBubbleEvent : GameEvent
{
	public SignpostPanel panel;

	public UIShowSignSpeechBubbleEvent(SignpostPanel _panel)
	{
		panel = _panel;
		storeEvent = false;
	}
}
