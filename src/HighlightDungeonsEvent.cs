/// <summary>
/// An unstored event that passes one quest along to its handlers.
/// </summary>
public class HighlightDungeonsEvent : GameEvent
{
    public QuestBase quest;

    public HighlightDungeonsEvent(QuestBase _quest)
    {
        quest = _quest;
        storeEvent = false;
    }
}
