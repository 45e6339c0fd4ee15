/*
 * Second Bloodmage accolade quest, run in SilverBloodMageDungeon. It rewards a VampireSwordItem
 * and queues BloodMageQuest_03_Intro on completion. The constructor fills prepList with
 * preparation types, and DoCompletionToast wraps the completion text in a quest toast.
 */
using System.Collections.Generic;
using UnityEngine;

public class BloodMageQuest_02 : AccoladeQuestBase
{
	public BloodMageQuest_02()
	{
		active = true;
		hidden = true;
		classList.Add(typeof(ClassBloodmage));

		accolade = typeof(FaithlessAccolade);
		// With prepListBan false, prepList here holds glyph magnets, pickup swaps, bazaar entries
		// and all six Blacksmith item slots that BlackSmith_lvl3 offers.
		prepListBan = false;
		prepList.Add(typeof(GlyphMagnet_Fireball)); 
		prepList.Add(typeof(GlyphMagnet_Extra)); 
		prepList.Add(typeof(GlyphMagnet_Defend)); 
		prepList.Add(typeof(PickupSwap_HealthForAttack)); 
		prepList.Add(typeof(PickupSwap_AttackForMana)); 
		prepList.Add(typeof(PickupSwap_ManaForHealth)); 
		prepList.Add(typeof(Bazaar_SummonShop)); 
		prepList.Add(typeof(Bazaar_Apothecary)); 
		prepList.Add(typeof(Bazaar_QuestItems)); 
		prepList.Add(typeof(Bazaar_Tier3Items));

		prepList.Add(typeof(BlackSmith_BearMace));
		prepList.Add(typeof(BlackSmith_ReallyBigSword));
		prepList.Add(typeof(BlackSmith_Sword));
		prepList.Add(typeof(BlackSmith_Shield));
		prepList.Add(typeof(BlackSmith_Badge));
		prepList.Add(typeof(BlackSmith_Whistle));		

		rewardItem = new VampireSwordItem();

        dungeonType = typeof(SilverBloodMageDungeon);

        this.AddCompletionEvent(typeof(QuestQueueEvent), new object[] { typeof(BloodMageQuest_03_Intro) });

		name = TextManager.getTextManager().GetText("Quest_Bloodmage02_Name");
		description = TextManager.getTextManager().GetText("Quest_Bloodmage02_Description");
		// The hint comes from the class-challenge-unavailable text key for this quest.
		hint = TextManager.getTextManager().GetText("ClassChallenge_Unavailable_Bloodmage02");

		buildingPos = new UnityEngine.Vector2(3.5f, 7.5f);
	}

	public override void DoCompletionToast()
	{ 
		List<ToastInfoPanelBase> list = new List<ToastInfoPanelBase>();

		list.Add(ToastInfoTextPanel.CreateNew(TextManager.getTextManager().GetText("Quest_Bloodmage02_Completion")));

		// The toast panel receives this quest together with the single completion text panel.
		EventManager.AddEvent(new UIToastAddEvent(ToastQuestPanel.CreateNew( this, list)));
	}
}
