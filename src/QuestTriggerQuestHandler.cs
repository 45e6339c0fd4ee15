/*
 * Quest handler for a parent quest that lists SetStateEvent in its types; its processing method is
 * virtual and has an empty body.
 */
using UnityEngine;

public class QuestTriggerQuestHandler : QuestHandlerBase
{
    public QuestTriggerQuestHandler(QuestBase _parentQuest) : base(_parentQuest)
    {
        typeList.Add(typeof(SetStateEvent));
    }

    public virtual void ProcessGameEvent(SetStateEvent _event)
    {

    }

}
