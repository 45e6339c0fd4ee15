/*
 * A hidden Berserker class challenge run in SilverBerserkerDungeon, with prepListBan off and six
 * blacksmith prep entries listed. It rewards a WhurrSwordItem and ends with a text-only toast.
 * Completing it queues BerserkerQuest_03_Intro.
 */
using System.Collections.Generic;
using UnityEngine;

public class BerserkerQuest_02 : VictoryQuestBase
{
    public BerserkerQuest_02() : base()
    {
        active = true;
        hidden = true;

        classList.Add(typeof(ClassBerserker));
        // With prepListBan set to false, the six entries below form the prep list under its
        // non-ban setting.
        prepListBan = false;
        prepList.Add(typeof(BlackSmith_BearMace));
        prepList.Add(typeof(BlackSmith_ReallyBigSword));
        prepList.Add(typeof(BlackSmith_Sword));
        prepList.Add(typeof(BlackSmith_Shield));
        prepList.Add(typeof(BlackSmith_Badge));
        prepList.Add(typeof(BlackSmith_Whistle));

        rewardItem = new WhurrSwordItem();

        dungeonType = typeof(SilverBerserkerDungeon);

        AddCompletionEvent(typeof(QuestQueueEvent), new object[] { typeof(BerserkerQuest_03_Intro) });

        name = TextManager.getTextManager().GetText("Quest_Berserker02_Name");
        description = TextManager.getTextManager().GetText("Quest_Berserker02_Description");
        hint = TextManager.getTextManager().GetText("ClassChallenge_Unavailable_Berserker02");
        buildingPos = new Vector2(3.5f, 7.5f);
    }

    public override void DoCompletionToast()
    {
        List<ToastInfoPanelBase> currentSpeeches = new List<ToastInfoPanelBase>();
        currentSpeeches.Add(ToastInfoTextPanel.CreateNew(TextManager.getTextManager().GetText("Quest_Berserker02_Completion")));
        EventManager.AddEvent(new UIToastAddEvent(ToastQuestPanel.CreateNew(this, currentSpeeches)));
    }
}
