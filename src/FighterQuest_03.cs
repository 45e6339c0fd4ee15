/*
 * Hidden, active Fighter victory quest queued by FighterQuest_02: win GoldFighterDungeon once. It
 * has a broad prep list, sets no reward item and adds no completion event.
 */
using UnityEngine;
using System.Collections.Generic;

public class FighterQuest_03 : VictoryQuestBase
{
    public FighterQuest_03()
    {
        // prepListBan is left at the base default, unlike FighterQuest_02, which sets it false.
        active = true;
        hidden = true;
        // Glyph magnets and pickup swaps.
        prepList.Add(typeof(GlyphMagnet_Fireball));
        prepList.Add(typeof(GlyphMagnet_Extra));
        prepList.Add(typeof(GlyphMagnet_Defend));
        prepList.Add(typeof(PickupSwap_HealthForAttack));
        prepList.Add(typeof(PickupSwap_AttackForMana));
        prepList.Add(typeof(PickupSwap_ManaForHealth));
        // Every church god choice listed here, plus the conjunction.
        prepList.Add(typeof(Church_ChooseGod_Binlor));
        prepList.Add(typeof(Church_ChooseGod_Dracul));
        prepList.Add(typeof(Church_ChooseGod_Mystera));
        prepList.Add(typeof(Church_ChooseGod_GlowingGuardian));
        prepList.Add(typeof(Church_ChooseGod_TikkiTooki));
        prepList.Add(typeof(Church_ChooseGod_Earthmother));
        prepList.Add(typeof(Church_ChooseGod_Jehora));
        prepList.Add(typeof(Church_ChooseGod_Taurog));
        prepList.Add(typeof(Church_Conjunction));
        // Locker and backpack slots, then bazaar and thief den options and ViciousToken.
        prepList.Add(typeof(LockerSlot));
        prepList.Add(typeof(BackpackSlot));
        prepList.Add(typeof(Bazaar_SummonShop));
        prepList.Add(typeof(Bazaar_Apothecary));
        prepList.Add(typeof(Bazaar_QuestItems));
        prepList.Add(typeof(Bazaar_Tier3Items));
        prepList.Add(typeof(ThiefDen_BossBet));
        prepList.Add(typeof(ThiefDen_Bear));
        prepList.Add(typeof(ThiefDen_Market));
        prepList.Add(typeof(ThiefDen_Smugglers));
        prepList.Add(typeof(ViciousToken));
        classList.Add(typeof(ClassFighter));
        dungeonGoal.Add(typeof(GoldFighterDungeon), 1);

        name = TextManager.getTextManager().GetText("Quest_Fighter03_Name");
        description = TextManager.getTextManager().GetText("Quest_Fighter03_Description");
    }

    /// <summary>
    /// Same toast layout as FighterQuest_02, with the Fighter03 completion text.
    /// </summary>
    public override void DoCompletionToast()
    {
        List<ToastInfoPanelBase> _extraContent = new List<ToastInfoPanelBase>();
        _extraContent.Add(ToastInfoTextPanel.CreateNew(TextManager.getTextManager().GetText("Quest_Fighter03_Completion")));
        EventManager.AddEvent(new UIToastAddEvent(ToastQuestPanel.CreateNew(this, _extraContent)));
    }
}
