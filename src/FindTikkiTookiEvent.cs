/// <summary>
/// Event that carries the QuestTrigger that was reached, with storeEvent cleared so the event isn't
/// stored.
/// </summary>
public class FindTikkiTookiEvent : GameEvent
{
	public QuestTrigger item;

	public FindTikkiTookiEvent(QuestTrigger _item)
	{
		item = _item;
		storeEvent = false;
	}

	public override string ToString()
	{
		return base.ToString() + "found the Tooki! ";
	}
}
