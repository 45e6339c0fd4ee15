/*
 * Hidden wizard-class quest won by clearing the silver wizard dungeon once with a list of glyph
 * magnet and pickup swap preparations. It grants a mage plate item and queues the intro step of
 * the third wizard quest.
 */
using System.Collections.Generic;
using UnityEngine;

public class WizardQuest_02 : VictoryQuestBase
{
    public WizardQuest_02()
    {

        active = true;
        hidden = true;

        prepListBan = false;

        prepList.Add(typeof(GlyphMagnet_Fireball));
        prepList.Add(typeof(GlyphMagnet_Extra));
        prepList.Add(typeof(GlyphMagnet_Defend));

        prepList.Add(typeof(PickupSwap_HealthForAttack));
        prepList.Add(typeof(PickupSwap_AttackForMana));
        prepList.Add(typeof(PickupSwap_ManaForHealth));

        classList.Add(typeof(ClassWizard));

        rewardItem = new MagePlateItem();


        dungeonGoal.Add(typeof(SilverWizardDungeon), 1);

        // WizardQuest_03_Intro waits on FindMysteraQuest before it queues WizardQuest_03.
        AddCompletionEvent(typeof(QuestQueueEvent), typeof(WizardQuest_03_Intro));

        name = TextManager.getTextManager().GetText("Quest_Wizard02_Name");
        description = TextManager.getTextManager().GetText("Quest_Wizard02_Description");
    }

    public override void DoCompletionToast()
    {
        // Completion shows one localized message inside a quest toast sent through the event
        // queue.
        List<ToastInfoPanelBase> messages = new List<ToastInfoPanelBase>();
        messages.Add(ToastInfoTextPanel.CreateNew(TextManager.getTextManager().GetText("Quest_Wizard02_Completion")));

        EventManager.AddEvent(new UIToastAddEvent(ToastQuestPanel.CreateNew(this, messages)));
    }

}
