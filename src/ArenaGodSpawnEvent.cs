/// <summary>
/// Event holding a quest interaction; the constructor clears storeEvent, and ToString appends the
/// arena-sign label.
/// </summary>
public class ArenaGodSpawnEvent : GameEvent {
	public QuestInteraction item;

	public ArenaGodSpawnEvent (QuestInteraction _item){
		item = _item;
		storeEvent = false;
	}

	public override string ToString ()
	{
		return base.ToString() + "naga arena sign ";
	}
}
