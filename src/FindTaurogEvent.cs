/// <summary>
/// Event that carries the QuestTrigger that was reached, with storeEvent cleared.
/// </summary>
public class FindTaurogEvent : GameEvent
{
	public QuestTrigger item;

	public FindTaurogEvent(QuestTrigger _item)
	{
		item = _item;
		storeEvent = false;
	}

	public override string ToString()
	{
		return base.ToString() + "found Taurog ";
	}
}
