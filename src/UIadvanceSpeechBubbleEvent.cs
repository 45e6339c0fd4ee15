/// <summary>
/// GameEvent carrying a SpeechBubblePanel reference, with storeEvent set false.
/// </summary>
public class UIadvanceSpeechBubbleEvent:GameEvent 
{
	public SpeechBubblePanel panel;
	
	public UIadvanceSpeechBubbleEvent (SpeechBubblePanel _panel) 
	{
		panel = _panel;
		storeEvent = false;
	}


}
