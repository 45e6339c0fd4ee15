/*
 * Drives an accolade quest from two game events. When the kingdom enters QuestCompletion, it
 * checks the finished run against the quest's dungeon, allowed classes and required accolade, and
 * marks the quest Complete if every check passes. When a removal event names the quest's accolade,
 * it marks the quest failed for this run. If that quest is also the active one, it first shows a
 * failure speech bubble at the player's grid position.
 */
using System;
using System.Collections.Generic;
using System.Linq;

public class AccoladeQuestHandler : QuestHandlerBase
{
    public AccoladeQuestHandler(QuestBase _parentQuest)
        : base(_parentQuest)
    {
        // Registers the two event types that match the two ProcessGameEvent overloads below.
        this.typeList.Add(typeof(SetStateEvent));
        this.typeList.Add(typeof(AccoladeRemovedEvent));
    }

    public virtual void ProcessGameEvent(SetStateEvent _event)
    {
        if (_event.newState != KingdomState.QuestCompletion)
        {
            return;
        }
        bool flag = false;
        // A run played as ClassGoatMan never completes an accolade quest; the null check stops a
        // missing run from counting as one.
        if (InfoCarrier.GetInfoCarrier().DungeonRunData != null && InfoCarrier.GetInfoCarrier().DungeonRunData.Class.GetType() == typeof(ClassGoatMan))
        {
            flag = true;
        }
        if (InfoCarrier.GetInfoCarrier().ScoreData.accolades == null || flag)
        {
            return;
        }
        List<AccoladeBase> list = new List<AccoladeBase>();
        list.AddRange(InfoCarrier.GetInfoCarrier().ScoreData.accolades);
        if (parentQuest.Complete)
        {
            return;
        }
        if (parentQuest.Dungeon != null && parentQuest.Dungeon != InfoCarrier.GetInfoCarrier().PrevDungeon)
        {
            return;
        }
        if (parentQuest.classList.Count > 0 && !parentQuest.classList.Contains(InfoCarrier.GetInfoCarrier().DungeonRunData.Class.Type))
        {
            return;
        }
        // The type comparison is exact, so an earned accolade whose type is a subclass of the
        // required type does not count.
        if (parentQuest.Accolade != null)
        {
            foreach (AccoladeBase current in list)
            {
                if (current.GetType() == parentQuest.Accolade)
                {
                    parentQuest.Complete = true;
                }
            }
            return;
        }
        parentQuest.Complete = true;
    }

    public virtual void ProcessGameEvent(AccoladeRemovedEvent _event)
    {
        if (_event.accoladeType == parentQuest.Accolade)
        {
            if (InfoCarrier.GetInfoCarrier().ActiveQuest == parentQuest)
            {
                AccoladeBase accoladeBase = (AccoladeBase)InstanceBuilder.Build(_event.accoladeType);
                // The quest name, accolade name and accolade description fill the localized
                // template's format arguments in that order.
                string opinionText = string.Format(TextManager.getTextManager().GetText("Quest_Notify_Failed"), parentQuest.Name, accoladeBase.Name, accoladeBase.Description);
                SpeechBubblePanel.CreateNew(opinionText, null, ImageAlign.left, SpeechBubblePanel.ConvertGridPos(GameManager.gridManager.CurrentGrid, GameManager.player.GridPosX, GameManager.player.GridPosY), SpeechBubbleAlign.none, SpeechBubbleType.game_event);
            }
            // Set even when the quest is not active, so the bubble is optional but the failure is
            // not.
            parentQuest.FailedThisRun = true;
        }
    }
}
