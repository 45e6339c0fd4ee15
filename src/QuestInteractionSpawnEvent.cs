/*
 * Spawn event holding everything needed to build a QuestInteraction at a grid position, in either
 * its sprite-path or sprite-number form.
 */
using UnityEngine;
using System;

public class QuestInteractionSpawnEvent : SpawnPickupEventBase
{
    public Type questEventType;

    public string spritePath;

    public int spriteNum;

    public string description;

    public string verb;

    public QuestInteractionSpawnEvent(GridLevel _parentLevel, GridPos _gridPos, Type _questEventType, string _spritePath, string _description, string _verb) : base(_parentLevel, _gridPos)
    {
        questEventType = _questEventType;

        spritePath = _spritePath;

        description = _description;

        verb = _verb;

        // Each constructor fills only one sprite source: the path form sets spriteNum to -1, and
        // the number form clears spritePath.
        spriteNum = -1;
    }

    public QuestInteractionSpawnEvent(GridLevel _parentLevel, GridPos _gridPos, Type _questEventType, int _spriteNum, string _description, string _verb) : base(_parentLevel, _gridPos)
    {
        questEventType = _questEventType;

        spritePath = string.Empty;

        description = _description;

        verb = _verb;

        spriteNum = _spriteNum;
    }
}
