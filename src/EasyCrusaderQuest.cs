/*
 * Defines a hidden, active victory quest for ClassCrusader with a goal of 1 for
 * EasyCrusaderDungeon and a reward of 150. On completion it queues two follow-up quests and shows
 * a toast with its completion text.
 */
using UnityEngine;

public class EasyCrusaderQuest : VictoryQuestBase {
    public EasyCrusaderQuest() {
        active = true;
        hidden = true;
        prepListBan = false;

        classList.Add(typeof(ClassCrusader));

        reward = 150;

        dungeonGoal.Add(typeof(EasyCrusaderDungeon), 1);

        // The follow-ups are added in this order: CrusaderQuest_02 before CrusaderQuest_03_Intro.
        AddCompletionEvent(typeof(QuestQueueEvent), new object[] { typeof(CrusaderQuest_02) });
        AddCompletionEvent(typeof(QuestQueueEvent), new object[] { typeof(CrusaderQuest_03_Intro) });

        name = TextManager.getTextManager().GetText("Quest_EasyCrusader_Name");
        description = TextManager.getTextManager().GetText("Quest_EasyCrusader_Description");
    }

    public override void DoCompletionToast() {
        System.Collections.Generic.List<ToastInfoPanelBase> infoPanelList = new System.Collections.Generic.List<ToastInfoPanelBase>();

        infoPanelList.Add(ToastInfoTextPanel.CreateNew(TextManager.getTextManager().GetText("Quest_EasyCrusader_Completion")));

        // The toast panel wraps this quest plus a single text panel.
        EventManager.AddEvent(new UIToastAddEvent(ToastQuestPanel.CreateNew(this, infoPanelList)));
    }
}
