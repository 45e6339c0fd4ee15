/*
 * Game event that carries the Type of a quest to queue and names that type in ToString.
 */
using System;
using UnityEngine;

public class QuestQueueEvent : GameEvent
{
    public Type questType;
    public QuestQueueEvent(Type _questType)
    {
        questType = _questType;
    }
    public override string ToString()
    {
        return base.ToString() + " queuing new quest type: " + questType.ToString();
    }
}
