/*
 * Sets up an active, visible quest whose dungeonGoal holds SimpleDungeon01 with the value 1, and
 * on completion queues one toast built from a single completion text panel.
 */
using System.Collections.Generic;
using UnityEngine;

public class FreeAdventureGuildQuest : VictoryQuestBase
{
    public FreeAdventureGuildQuest()
    {
        active = true;
        hidden = false;
        dungeonGoal.Add(typeof(SimpleDungeon01), 1);
        name = TextManager.getTextManager().GetText("Quest_FreeAdventureGuild_Name");
        description = TextManager.getTextManager().GetText("Quest_FreeAdventureGuild_Description");

        buildingPos = new Vector2(12, 8);
    }

    /// <summary>
    /// Do toast display
    /// </summary>
    public override void DoCompletionToast()
    {
        List<ToastInfoPanelBase> _toastInfoPanels = new List<ToastInfoPanelBase>();

        _toastInfoPanels.Add(ToastInfoTextPanel.CreateNew(TextManager.getTextManager().GetText("Quest_FreeAdventureGuild_Completion")));

        // The toast is not shown directly; it is sent as a UIToastAddEvent through EventManager.
        EventManager.AddEvent(new UIToastAddEvent(ToastQuestPanel.CreateNew(this, _toastInfoPanels)));
    }
}
