/*
 * Defines a hidden, active victory quest for the assassin class that completes after one clear of
 * EasyAssassinDungeon and pays 350. On completion it queues AssassinQuest_01_Intro and shows a
 * toast with the localized completion text.
 */
using System.Collections.Generic;
using UnityEngine;

public class EasyAssassinQuest : VictoryQuestBase
{
    public EasyAssassinQuest()
    {
        active      = true;
        hidden      = true;
        prepListBan = false;
        classList.Add(typeof(ClassAssassin));
        reward      = 350;
        dungeonGoal.Add(typeof(EasyAssassinDungeon), 1);
        AddCompletionEvent(typeof(QuestQueueEvent), new object[] { typeof(AssassinQuest_01_Intro) });
        name        = TextManager.getTextManager().GetText("Quest_EasyAssassin_Name");
        description = TextManager.getTextManager().GetText("Quest_EasyAssassin_Description");
    }

    public override void DoCompletionToast()
    {
        List<ToastInfoPanelBase> toastContent = new List<ToastInfoPanelBase>();
        toastContent.Add(ToastInfoTextPanel.CreateNew(TextManager.getTextManager().GetText("Quest_EasyAssassin_Completion")));
        // The single text panel is wrapped in a quest panel and handed to the UI through an event
        // rather than shown directly.
        EventManager.AddEvent(
            new UIToastAddEvent(
            ToastQuestPanel.CreateNew(this, toastContent)));
    }
}
