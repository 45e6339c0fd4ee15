/*
 * A visible accolade quest, tied to the shifting dungeon, that moves the bank from level 2 to
 * level 3. Its completion events demolish Bank_lvl2, spawn Bank_lvl3 and queue
 * BazaarQuest5IntroMulti. It carries a reward of 800 and UnstoppableAccolade. Its completion toast
 * shows one localized line.
 */
using System.Collections.Generic;
using UnityEngine;

public class BankQuest2 : AccoladeQuestBase
{
    public BankQuest2()
    {
        active = true;
        hidden = false;
        accolade = typeof(UnstoppableAccolade);
        reward = 800;
        dungeonType = typeof(ShiftingDungeon);

        AddCompletionEvent(typeof(BuildingDemolishEvent), new object[] { typeof(Bank_lvl2) });
        AddCompletionEvent(typeof(BuildingSpawnEvent), new object[] { typeof(Bank_lvl3) });
        AddCompletionEvent(typeof(QuestQueueEvent), new object[] { typeof(BazaarQuest5IntroMulti) });

        this.name = TextManager.getTextManager().GetText("Quest_Bank02_Name");
        this.description = TextManager.getTextManager().GetText("Quest_Bank02_Description");

        buildingPos = new Vector2(12.5f, 15.5f);
    }

    public override void DoCompletionToast()
    {
        //set up the lines of text to go into the panel            
        List<ToastInfoPanelBase> infoLines = new List<ToastInfoPanelBase>();
        infoLines.Add(ToastInfoTextPanel.CreateNew(TextManager.getTextManager().GetText("Quest_Bank02_Completion")));

        EventManager.AddEvent(new UIToastAddEvent(ToastQuestPanel.CreateNew(this, infoLines)));
    }
}
