/*
 * Hidden, active Fighter victory quest: win SilverFighterDungeon once with the blacksmith
 * preparations listed. It rewards PlatemailItem and on completion queues FighterQuest_03. Its
 * toast adds a completion text panel to the standard quest panel.
 */
using UnityEngine;
using System.Collections.Generic;


public class FighterQuest_02 : VictoryQuestBase
{
    public FighterQuest_02()
    {
        active = true;
        hidden = true;
        prepListBan = false;
        prepList.Add(typeof(BlackSmith_BearMace));
        prepList.Add(typeof(BlackSmith_ReallyBigSword));
        prepList.Add(typeof(BlackSmith_Sword));
        prepList.Add(typeof(BlackSmith_Shield));
        prepList.Add(typeof(BlackSmith_Badge));
        prepList.Add(typeof(BlackSmith_Whistle));
        rewardItem = new PlatemailItem();
        classList.Add(typeof(ClassFighter));
        // Goal is SilverFighterDungeon, counted once.
        dungeonGoal.Add(typeof(SilverFighterDungeon), 1);

        // FighterQuest_02_Intro queues this quest, and completing it queues the next one in the
        // chain.
        AddCompletionEvent(typeof(QuestQueueEvent), new object[1] { typeof(FighterQuest_03) });

        name = TextManager.getTextManager().GetText("Quest_Fighter02_Name");
        description = TextManager.getTextManager().GetText("Quest_Fighter02_Description");
        hint = TextManager.getTextManager().GetText("ClassChallenge_Unavailable_Fighter02");   
    }

    /// <summary>
    /// Builds a quest toast with one extra text panel and queues it for display.
    /// </summary>
    public override void DoCompletionToast()
    {
        List<ToastInfoPanelBase> _extraContent = new List<ToastInfoPanelBase>();
        _extraContent.Add(ToastInfoTextPanel.CreateNew(TextManager.getTextManager().GetText("Quest_Fighter02_Completion")));
        EventManager.AddEvent(new UIToastAddEvent(ToastQuestPanel.CreateNew(this, _extraContent)));
    }
}
