/// <summary>
/// Base for quest-owned event handlers, holding the quest they serve.
/// </summary>
public class QuestHandlerBase : GameEventHandler
{
    protected QuestBase parentQuest;

    public QuestHandlerBase(QuestBase _parentQuest) : base(20)
    {
        this.parentQuest = _parentQuest;
    }
}
