/*
 * Game event with no data, built with storeEvent set to false.
 */
using UnityEngine;

public class QuestUpdateEvent : GameEvent
{
    public QuestUpdateEvent()
    {
        storeEvent = false;
    }

    public override string ToString()
    {
        return base.ToString() + " update quests ";
    }
}
