/*
 * Carries the sign trigger the player activated; storeEvent is set false.
 */
using UnityEngine;

public class ExplodingSignEvent : GameEvent
{
    public QuestTrigger item;

    public ExplodingSignEvent(QuestTrigger _item)
    {
        item = _item;
        storeEvent = false;
    }
}
