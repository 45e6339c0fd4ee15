/// <summary>
/// Event holding a quest interaction; the constructor clears storeEvent, and ToString adds the
/// arena-sign label.
/// </summary>
public class ArenaSignEvent01 : GameEvent {
	public QuestInteraction item;

	public ArenaSignEvent01 (QuestInteraction _item){
		item = _item;
		storeEvent = false;
	}

	public override string ToString ()
	{
		return base.ToString() + "naga arena sign ";
	}
}
