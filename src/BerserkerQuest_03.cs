/*
 * A hidden Berserker class challenge in GoldBerserkerDungeon, queued by BerserkerQuest_03_Intro.
 * Unlike BerserkerQuest_02, it lists no prep items, gives no reward item and queues no follow-up.
 */
using System.Collections.Generic;
using UnityEngine;

public class BerserkerQuest_03 : VictoryQuestBase
{
    public BerserkerQuest_03() : base()
    {
        active = true;
        hidden = true;

        classList.Add(typeof(ClassBerserker));
        prepListBan = false;

        dungeonType = typeof(GoldBerserkerDungeon);
 
        name = TextManager.getTextManager().GetText("Quest_Berserker03_Name");
        description = TextManager.getTextManager().GetText("Quest_Berserker03_Description");
        hint = TextManager.getTextManager().GetText("ClassChallenge_Unavailable_Berserker03");
        buildingPos = new Vector2(3.5f, 7.5f);
    }

    public override void DoCompletionToast()
    {
        List<ToastInfoPanelBase> currentSpeeches = new List<ToastInfoPanelBase>();
        currentSpeeches.Add(ToastInfoTextPanel.CreateNew(TextManager.getTextManager().GetText("Quest_Berserker03_Completion")));
        EventManager.AddEvent(new UIToastAddEvent(ToastQuestPanel.CreateNew(this, currentSpeeches)));
    }
}
