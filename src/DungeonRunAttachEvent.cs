/// <summary>
/// Event that carries one run to DungeonRunHandler for attaching; it is not stored.
/// </summary>
public class DungeonRunAttachEvent : GameEvent
{
	public DungeonRunSaveData dungeonRun;
	
    public DungeonRunAttachEvent(DungeonRunSaveData _dungeonRunData)
    {
		this.dungeonRun = _dungeonRunData;
		this.storeEvent = false;
    }
}
