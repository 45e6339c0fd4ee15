/// <summary>
/// Event carrying a QuestTrigger, with storeEvent set to false.
/// </summary>
public class SpiderTempleEvent : GameEvent
{
    public QuestTrigger item;

    public SpiderTempleEvent(QuestTrigger _item)
    {
        item = _item;
        storeEvent = false;
    }
}
