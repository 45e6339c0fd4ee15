/*
 * Sets up a hidden but active priest class challenge. It has a set list of preparations, a stone
 * sigil reward item and a goal of one clear of SilverPriestDungeon. Completing it queues
 * PriestQuest_03_Intro, and DoCompletionToast shows one localised completion text in a quest
 * toast. The hint text comes from the priest challenge's "unavailable" key.
 */
using System.Collections.Generic;
using UnityEngine;

public class PriestQuest_02 : VictoryQuestBase
{
    public PriestQuest_02() : base()
    {
        this.active = true;
        this.hidden = true;

        // The preparation list names 31 types in groups: glyph magnets, pickup swaps, thief den
        // options, eight church gods plus the conjunction, locker and backpack slots, one token,
        // three alchemist seals and six blacksmith items.
        this.prepList.Add(typeof(GlyphMagnet_Fireball));
        this.prepList.Add(typeof(GlyphMagnet_Extra));
        this.prepList.Add(typeof(GlyphMagnet_Defend));

        this.prepList.Add(typeof(PickupSwap_HealthForAttack));
        this.prepList.Add(typeof(PickupSwap_AttackForMana));
        this.prepList.Add(typeof(PickupSwap_ManaForHealth));

        this.prepList.Add(typeof(ThiefDen_Bear));
        this.prepList.Add(typeof(ThiefDen_BossBet));
        this.prepList.Add(typeof(ThiefDen_Smugglers));
        this.prepList.Add(typeof(ThiefDen_Market));

        this.prepList.Add(typeof(Church_ChooseGod_Binlor));
        this.prepList.Add(typeof(Church_ChooseGod_Dracul));
        this.prepList.Add(typeof(Church_ChooseGod_Mystera));
        this.prepList.Add(typeof(Church_ChooseGod_GlowingGuardian));
        this.prepList.Add(typeof(Church_ChooseGod_TikkiTooki));
        this.prepList.Add(typeof(Church_ChooseGod_Earthmother));
        this.prepList.Add(typeof(Church_ChooseGod_Jehora));
        this.prepList.Add(typeof(Church_ChooseGod_Taurog));
        this.prepList.Add(typeof(Church_Conjunction));

        this.prepList.Add(typeof(LockerSlot));
        this.prepList.Add(typeof(BackpackSlot));

        this.prepList.Add(typeof(ViciousToken));

        this.prepList.Add(typeof(Alchemist_CompressionSeal));
        this.prepList.Add(typeof(Alchemist_TransmutationSeal));
        this.prepList.Add(typeof(Alchemist_TranslocationSeal));

        this.prepList.Add(typeof(BlackSmith_BearMace));
        this.prepList.Add(typeof(BlackSmith_ReallyBigSword));
        this.prepList.Add(typeof(BlackSmith_Sword));
        this.prepList.Add(typeof(BlackSmith_Shield));
        this.prepList.Add(typeof(BlackSmith_Badge));
        this.prepList.Add(typeof(BlackSmith_Whistle));



        // A single class entry; no minimum class count is set here, so the base value applies.
        this.classList.Add(typeof(ClassPriest));
        // The reward is an item instance created when the quest is built; no gold reward is set
        // here.
        this.rewardItem = new StoneSigilItem();
		
		this.dungeonGoal.Add(typeof(SilverPriestDungeon), 1);

        // Completion queues the intro of the next priest quest.
        this.AddCompletionEvent(typeof(QuestQueueEvent), new object[] { typeof(PriestQuest_03_Intro) });

        this.name = TextManager.getTextManager().GetText("Quest_Priest02_Name");
        this.description = TextManager.getTextManager().GetText("Quest_Priest02_Description");
        this.hint = TextManager.getTextManager().GetText("ClassChallenge_Unavailable_Priest02");
    }



    public override void DoCompletionToast()
    {
		
        List<ToastInfoPanelBase> panels = new List<ToastInfoPanelBase>();
        panels.Add(ToastInfoTextPanel.CreateNew(TextManager.getTextManager().GetText("Quest_Priest02_Completion")));
        EventManager.AddEvent(new UIToastAddEvent(ToastQuestPanel.CreateNew(this, panels)));
    }
}
