/// <summary>
/// Unstored game event that carries one QuestTrigger.
/// </summary>
public class GraveStoneReadEvent01 : GameEvent
{
    public QuestTrigger item;

    public GraveStoneReadEvent01(QuestTrigger _item)
    {
        item = _item;
        storeEvent = false;
    }
}
