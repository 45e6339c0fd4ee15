/// <summary>
/// Parameterless game event that sets storeEvent to false when constructed.
/// </summary>
public class TutorialCodexEvent : GameEvent
{
	public TutorialCodexEvent()
	{
		storeEvent = false;
	}
}
