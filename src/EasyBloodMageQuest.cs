/*
 * Defines a hidden, active victory quest for the blood mage class that completes after one clear
 * of EasyBloodMageDungeon and pays 350. On completion it queues BloodMageQuest_02_Intro and shows
 * a toast with the completion text.
 */
using System.Collections.Generic;
using UnityEngine;

public class EasyBloodMageQuest : VictoryQuestBase
{
    public EasyBloodMageQuest()
    {
        active      = true;
        hidden      = true;
        prepListBan = false;
        classList.Add(typeof(ClassBloodmage));
        reward      = 350;
        dungeonGoal.Add(typeof(EasyBloodMageDungeon), 1);
        AddCompletionEvent(typeof(QuestQueueEvent), new object[] { typeof(BloodMageQuest_02_Intro) });
        name        = TextManager.getTextManager().GetText("Quest_EasyBloodMage_Name");
        description = TextManager.getTextManager().GetText("Quest_EasyBloodMage_Description");
    }

    /// <summary>
    /// The toast carries one text panel, wrapped in a quest panel and queued as a UI event.
    /// </summary>
    public override void DoCompletionToast()
    {
        List<ToastInfoPanelBase> toastContent = new List<ToastInfoPanelBase>();
        toastContent.Add(ToastInfoTextPanel.CreateNew(TextManager.getTextManager().GetText("Quest_EasyBloodMage_Completion")));
        EventManager.AddEvent(
            new UIToastAddEvent(
            ToastQuestPanel.CreateNew(this, toastContent)));
    }
}
