/// <summary>
/// An unstored event that passes one dungeon building along to its handlers.
/// </summary>
public class HighlightQuestEvent : GameEvent
{
    public DungeonBuildingBase dungeonBuilding;

    public HighlightQuestEvent(DungeonBuildingBase _dungeonBuilding)
    {
        dungeonBuilding = _dungeonBuilding;
        storeEvent = false;
    }
}
