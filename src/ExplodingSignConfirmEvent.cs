/*
 * Carries the sign trigger whose confirm button was pressed.
 */
using UnityEngine;

public class ExplodingSignConfirmEvent : GameEvent
{
    public QuestTrigger item;

    public ExplodingSignConfirmEvent(QuestTrigger _item)
    {
        item = _item;
    }
}
