/*
 * Spawn event data for a quest trigger at a grid position on a level. Only one sprite source is
 * filled: the path constructor stores spriteNum -1, and the number constructor stores an empty
 * path.
 */
using UnityEngine;
using System;

public class QuestTriggerSpawnEvent : SpawnPickupEventBase
{
    public Type questEventType;
    public string spritePath;
    public int spriteNum;

    public QuestTriggerSpawnEvent(GridLevel _parentLevel, GridPos _gridPos, Type _questEventType, string _spritePath) : base(_parentLevel, _gridPos)
    {
        questEventType = _questEventType;
        spritePath = _spritePath;
        spriteNum = -1;
    }

    public QuestTriggerSpawnEvent(GridLevel _parentLevel, GridPos _gridPos, Type _questEventType, int _spriteNum) : base(_parentLevel, _gridPos)
    {
        questEventType = _questEventType;
        spritePath = string.Empty;
        spriteNum = _spriteNum;
    }

}
