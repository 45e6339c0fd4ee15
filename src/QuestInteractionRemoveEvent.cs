/*
 * Game event carrying the QuestInteraction that should be removed.
 */
using UnityEngine;

public class QuestInteractionRemoveEvent : GameEvent
{
    public QuestInteraction quest;

    public QuestInteractionRemoveEvent(QuestInteraction _quest)
    {
        quest = _quest;
    }
}
