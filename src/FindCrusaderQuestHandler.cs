/*
 * Handles meeting the crusader. Each meeting before completion picks a speech line by the player's
 * piety, and completes the quest only when piety is high enough. The line is shown in a bubble
 * beside the crusader and registered as a popup panel.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using UnityEngine;

[Serializable()]
public class FindCrusaderQuestHandler : QuestHandlerBase
{
    public FindCrusaderQuestHandler(QuestBase _parentQuest) : base(_parentQuest)
    {
        typeList.Add(typeof(FindCrusaderEvent));
    }

    public virtual void ProcessGameEvent(FindCrusaderEvent _event)
    {
        if (!parentQuest.Complete)
        {
            List<ButtonBase> enemyChoice = new List<ButtonBase>();

            string speech = string.Empty;

            // Piety 99 gives the fail line and leaves the quest open, so a later meeting can still
            // succeed; piety 100 or more completes it.
            if (GameManager.player.Piety < 100)
            {
                speech = TextManager.getTextManager().GetText("Quest_FindCrusader_InteractionFail");
            }
            else
            {
                speech = TextManager.getTextManager().GetText("Quest_FindCrusader_InteractionSucceed");

                parentQuest.Complete = true;
            }

            string portraitPath = "textures/Portraits/Human/Crusader";

            SpriteBase crusaderPortrait = _event.actor.GetPortrait(2, 2);

            // Converts the crusader's cell on the current grid into the bubble's screen position.
            Vector2 displayPos = SpeechBubblePanel.ConvertGridPos(GameManager.gridManager.CurrentGrid, _event.actor.GridPosX, _event.actor.GridPosY);

            SpeechBubblePanel speechBubble = SpeechBubblePanel.CreateNew(speech, crusaderPortrait, ImageAlign.left, displayPos, SpeechBubbleAlign.none, SpeechBubbleType.speech);

            // The bubble is registered as a popup panel so the UI tracks it.
            EventManager.AddEvent(new UIRegisterPopupPanelEvent(speechBubble));
        }
    }
}
