/*
 * Defines an active but hidden quest for the wizard class that completes after one
 * EasyWizardDungeon clear, pays 150 and then queues WizardQuest_02. Its completion toast wraps one
 * localised text panel in a quest panel for this quest.
 */
using System.Collections.Generic;

public class EasyWizardQuest : VictoryQuestBase
{
    public EasyWizardQuest()
    {
        active = true;
        hidden = true;

        prepListBan = false;

        classList.Add(typeof(ClassWizard));
        reward = 150;
        dungeonGoal.Add(typeof(EasyWizardDungeon), 1);
        // The object array is passed with the QuestQueueEvent when the quest completes.
        AddCompletionEvent(typeof(QuestQueueEvent), new object[] { typeof(WizardQuest_02) });

        name = TextManager.getTextManager().GetText("Quest_EasyWizard_Name");
        description = TextManager.getTextManager().GetText("Quest_EasyWizard_Description");
    }

    public override void DoCompletionToast()
    {
        List<ToastInfoPanelBase> panels = new List<ToastInfoPanelBase>();
        panels.Add(ToastInfoTextPanel.CreateNew(TextManager.getTextManager().GetText("Quest_EasyWizard_Completion")));
        EventManager.AddEvent(new UIToastAddEvent(ToastQuestPanel.CreateNew(this, panels)));
    }
}
