/// <summary>
/// An event with no fields; its type alone carries the meaning.
/// </summary>
public class DungeonVictoryEvent : GameEvent
{

    public DungeonVictoryEvent()
    {
    }
}
