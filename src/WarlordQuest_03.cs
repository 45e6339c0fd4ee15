/*
 * Hidden, active victory quest for the warlord class aimed at the gold warlord dungeon, with no
 * completion events added; on completion it posts a toast holding one localized text panel.
 */
using UnityEngine;

public class WarlordQuest_03 : VictoryQuestBase
{
    public WarlordQuest_03() : base()
    {
        active = true;
        hidden = true;
        classList.Add(typeof(ClassWarlord));

        // No prep types are added here, so only the cleared ban flag is set.
        prepListBan = false;

        dungeonGoal.Add(typeof(GoldWarlordDungeon), 1);

        name = TextManager.getTextManager().GetText("Quest_Warlord03_Name");
        description = TextManager.getTextManager().GetText("Quest_Warlord03_Description");
        hint = TextManager.getTextManager().GetText("ClassChallenge_Unavailable_Warlord03");
    }
    
    public override void DoCompletionToast()
    {
        System.Collections.Generic.List<ToastInfoPanelBase> infoPanels = new System.Collections.Generic.List<ToastInfoPanelBase>();

        infoPanels.Add(ToastInfoTextPanel.CreateNew(TextManager.getTextManager().GetText("Quest_Warlord03_Completion")));


        EventManager.AddEvent(new UIToastAddEvent(ToastQuestPanel.CreateNew(this, infoPanels)));
    }
}
