using System.Collections.Generic;

/// <summary>
/// Registered while a panel that needs the player's full attention is open. It holds back advisor
/// hand events in pendingAdvisorEvents; the panel queues them again when it closes.
/// </summary>
public class PriorityPanelHandler : GameEventHandler
{
	protected InfoPanelBase panel;
	public List<GameEvent> pendingAdvisorEvents;

	public PriorityPanelHandler(InfoPanelBase _panel)
		: base(1)
	{
		panel = _panel;
		pendingAdvisorEvents = new List<GameEvent>();
		typeList.Add(typeof(UIShowAdvisorHandPanelEvent));
	}

	public virtual void ProcessGameEvent(UIShowAdvisorHandPanelEvent _event)
	{
		pendingAdvisorEvents.Add(_event);
	}
}
