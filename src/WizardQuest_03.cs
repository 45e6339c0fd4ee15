/*
 * Hidden wizard-class quest won by clearing the gold wizard dungeon once. It sets a hint text and
 * adds no completion events, so it ends the chain that WizardQuest_02 starts.
 */
using System.Collections.Generic;
using UnityEngine;

public class WizardQuest_03 : VictoryQuestBase
{
    public WizardQuest_03()
    {

        active = true;
        hidden = true;

        prepListBan = false;

        classList.Add(typeof(ClassWizard));

        dungeonGoal.Add(typeof(GoldWizardDungeon), 1);

        name = TextManager.getTextManager().GetText("Quest_Wizard03_Name");
        description = TextManager.getTextManager().GetText("Quest_Wizard03_Description");
        hint = TextManager.getTextManager().GetText("ClassChallenge_Unavailable_Wizard03");
    }

    public override void DoCompletionToast()
    {
        // Completion shows a single localized message in a quest toast posted as an event.
        List<ToastInfoPanelBase> messages = new List<ToastInfoPanelBase>();
        messages.Add(ToastInfoTextPanel.CreateNew(TextManager.getTextManager().GetText("Quest_Wizard03_Completion")));

        EventManager.AddEvent(new UIToastAddEvent(ToastQuestPanel.CreateNew(this, messages)));
    }

}
