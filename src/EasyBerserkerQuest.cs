/*
 * Defines a hidden, active victory quest for the berserker class that completes after one clear of
 * EasyBerserkerDungeon and pays 250. On completion it queues BerserkerQuest_02_Intro and shows a
 * toast with the completion text.
 */
using System.Collections.Generic;
using UnityEngine;

public class EasyBerserkerQuest : VictoryQuestBase
{
    public EasyBerserkerQuest()
    {
        active      = true;
        hidden      = true;
        classList.Add(typeof(ClassBerserker));
        prepListBan = false;
        reward      = 250;
        dungeonGoal.Add(typeof(EasyBerserkerDungeon), 1);
        AddCompletionEvent(typeof(QuestQueueEvent), new object[] { typeof(BerserkerQuest_02_Intro) });
        name        = TextManager.getTextManager().GetText("Quest_EasyBerserker_Name");
        // Reads the same description key as the dungeon building, so both show the same text.
        description = TextManager.getTextManager().GetText("Dungeon_EasyBerserker_Desc");
    }

    public override void DoCompletionToast()
    {
        List<ToastInfoPanelBase> toastContent = new List<ToastInfoPanelBase>();
        toastContent.Add(ToastInfoTextPanel.CreateNew(TextManager.getTextManager().GetText("Quest_EasyBerserker_Completion")));
        EventManager.AddEvent(
            new UIToastAddEvent(
            ToastQuestPanel.CreateNew(this, toastContent)));
    }
}
