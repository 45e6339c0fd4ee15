/// <summary>
/// Event holding a quest trigger; storeEvent is cleared, and ToString appends the arena-sign label.
/// </summary>
public class ArenaStartEvent01 : GameEvent {
	public QuestTrigger item;

	public ArenaStartEvent01 (QuestTrigger _item){
		item = _item;
		storeEvent = false;
	}

	public override string ToString ()
	{
		return base.ToString() + "naga arena sign ";
	}
}
