/*
 * Defines a pickup that raises a UIAddQuestPanel event when collected and can build a QuestPanel
 * from its description, verb and quest event type; that panel's button later raises the quest
 * event type with this interaction as its argument.
 */
using UnityEngine;
using System;

public class QuestInteraction : PickupBase
{
    public Type questEventType;

    public string description;

    public string verb;

    public bool firstTime = true;

    public QuestInteraction(Type _questEventType, string _spritePath, string _description, string _verb)
    {
        Debug.Log("--Creating quest interaction");

        spriteName = _spritePath;

        pickupEventType = typeof(UIAddQuestPanel);

        questEventType = _questEventType;

        description = _description;

        verb = _verb;

        depthPriority = 30;

        // Setup runs last so it sees the sprite and event fields just assigned; the two
        // constructors differ only in taking a sprite path or a sprite number.
        Setup();
    }

    public QuestInteraction(Type _questEventType, int _spriteNum, string _description, string _verb)
    {
        Debug.Log("--Creating quest interaction");

        spriteNumber = _spriteNum;

        pickupEventType = typeof(UIAddQuestPanel);

        questEventType = _questEventType;

        description = _description;

        verb = _verb;

        depthPriority = 30;

        Setup();
    }

    public override string ToString()
    {
        return "Quest interaction started";
    }

    public InfoPanelBase CreateInfoPanel()
    {
        QuestPanel panel = QuestPanel.CreateNew(this);

        return panel;
    }
}
