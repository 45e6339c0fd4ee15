/// <summary>
/// Unstored game event holding a single QuestTrigger reference.
/// </summary>
public class GraveStoneReadEvent02 : GameEvent
{
    public QuestTrigger item;

    public GraveStoneReadEvent02(QuestTrigger _item)
    {
        item = _item;
        storeEvent = false;
    }
}
