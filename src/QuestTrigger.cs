/*
 * Pickup whose pickup event type is the given quest event type, made from either a sprite path or
 * a sprite number. Both constructors set depth priority 30 and call Setup only after these fields
 * are set.
 */
using UnityEngine;
using System;

public class QuestTrigger : PickupBase
{
    public Type questEventType;
    public bool firstTime = true;

    public QuestTrigger(Type _questEventType, string _spritePath)
    {
        Debug.Log("--Creating quest trigger");

        spriteName = _spritePath;
        pickupEventType = _questEventType;

        depthPriority = 30;

        Setup();
    }

    public QuestTrigger(Type _questEventType, int _spriteNum)
    {
        Debug.Log("--Creating quest trigger");

        spriteNumber = _spriteNum;
        pickupEventType = _questEventType;

        depthPriority = 30;

        Setup();
    }

    public override string ToString()
    {
        return "Quest trigger started";
    }
}
