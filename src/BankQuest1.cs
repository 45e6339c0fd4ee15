/*
 * A visible accolade quest, tied to the gnome dungeon, that moves the bank from level 1 to level
 * 2. It registers completion events that demolish Bank_lvl1, spawn Bank_lvl2 and queue
 * BazaarQuest3Intro. It carries a reward of 500 and UnstoppableAccolade. Its completion toast
 * shows a single localized line.
 */
using System.Collections.Generic;
using UnityEngine;

public class BankQuest1 : AccoladeQuestBase
{
    public BankQuest1()
    {
        active = true;
        hidden = false;
        accolade = typeof(UnstoppableAccolade);
        reward = 500;
		dungeonType = typeof(GnomeDungeon);

        AddCompletionEvent(typeof(BuildingDemolishEvent), new object[] { typeof(Bank_lvl1) });
        AddCompletionEvent(typeof(BuildingSpawnEvent), new object[] { typeof(Bank_lvl2) });
        AddCompletionEvent(typeof(QuestQueueEvent), new object[] { typeof(BazaarQuest3Intro) });

        this.name = TextManager.getTextManager().GetText("Quest_Bank01_Name");
        this.description = TextManager.getTextManager().GetText("Quest_Bank01_Description");

        buildingPos = new Vector2(8, 11.5f);
    }

    public override void DoCompletionToast()
    {
        //set up the lines of text to go into the panel            
        List<ToastInfoPanelBase> infoLines = new List<ToastInfoPanelBase>();
        infoLines.Add(ToastInfoTextPanel.CreateNew(TextManager.getTextManager().GetText("Quest_Bank01_Completion")));

        EventManager.AddEvent(new UIToastAddEvent(ToastQuestPanel.CreateNew(this, infoLines)));
    }
}
