/// <summary>
/// Event that asks DungeonRunHandler to add one run to the upload queue; it is not stored.
/// </summary>
public class DungeonRunQueueUploadEvent : GameEvent
{
	public DungeonRunSaveData dungeonRun;
	
    public DungeonRunQueueUploadEvent(DungeonRunSaveData _dungeonRunData)
    {
		this.dungeonRun = _dungeonRunData;
		this.storeEvent = false;
    }
}
