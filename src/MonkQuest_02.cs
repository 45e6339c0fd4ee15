/*
 * Hidden victory quest for the monk in the SilverMonkDungeon that lists many town preparation
 * types. It rewards a CorrosiveGloveItem and the PuristAccolade, and it queues MonkQuest_03 when
 * it is done.
 */
using System.Collections.Generic;
using UnityEngine;

public class MonkQuest_02 : VictoryQuestBase {
	public MonkQuest_02() {
		active = true;
		hidden = true;
		classList.Add (typeof(ClassMonk));
		// Preparation types this quest constrains. Unlike MonkQuest_01 and MonkQuest_03, this
		// quest does not set prepListBan to false, so the base class's setting applies to this
		// list.
		prepList.Add (typeof(GlyphMagnet_Fireball));
		prepList.Add (typeof(GlyphMagnet_Extra));
		prepList.Add (typeof(GlyphMagnet_Defend));
		prepList.Add(typeof(PickupSwap_HealthForAttack));
		prepList.Add(typeof(PickupSwap_AttackForMana));
		prepList.Add (typeof(PickupSwap_ManaForHealth));
		prepList.Add (typeof(ThiefDen_Bear));
		prepList.Add (typeof(ThiefDen_BossBet));
		prepList.Add (typeof(ThiefDen_Smugglers));
		prepList.Add (typeof(ThiefDen_Market));
		prepList.Add (typeof(Church_ChooseGod_Binlor));
		prepList.Add (typeof(Church_ChooseGod_Dracul));
		prepList.Add (typeof(Church_ChooseGod_Mystera));
		prepList.Add (typeof(Church_ChooseGod_GlowingGuardian));
		prepList.Add (typeof(Church_ChooseGod_TikkiTooki));
		prepList.Add (typeof(Church_ChooseGod_Earthmother));
		prepList.Add (typeof(Church_ChooseGod_Jehora));
		prepList.Add (typeof(Church_ChooseGod_Taurog));
		prepList.Add (typeof(Church_Conjunction));
		prepList.Add (typeof(LockerSlot));
		prepList.Add (typeof(BackpackSlot));
		prepList.Add (typeof(ViciousToken));
		prepList.Add (typeof(Bazaar_SummonShop));
		prepList.Add (typeof(Bazaar_Apothecary));
		prepList.Add (typeof(Bazaar_QuestItems));
		prepList.Add (typeof(Bazaar_Tier3Items));
		prepList.Add(typeof(BlackSmith_BearMace));
		prepList.Add(typeof(BlackSmith_ReallyBigSword));
		prepList.Add(typeof(BlackSmith_Sword));
		prepList.Add(typeof(BlackSmith_Shield));
		prepList.Add (typeof(BlackSmith_Badge));
		prepList.Add(typeof(BlackSmith_Whistle));
		accolade = typeof(PuristAccolade);
		rewardItem = new CorrosiveGloveItem ();
		dungeonType = typeof (SilverMonkDungeon);
		// The object array is the argument passed to the queued event, which names the next quest
		// in the monk chain.
		AddCompletionEvent (typeof(QuestQueueEvent), new object[] { typeof(MonkQuest_03) });
		name =  TextManager.getTextManager().GetText("Quest_Monk02_Name");
		description = TextManager.getTextManager().GetText("Quest_Monk02_Description");
		hint = TextManager.getTextManager().GetText("ClassChallenge_Unavailable_Monk02");
		buildingPos = new Vector2 (12.2f, 4f);
	}

	/// <summary>
	/// Adds one localized completion text panel to the quest toast and queues it as a
	/// UIToastAddEvent instead of showing it directly.
	/// </summary>
	public override void DoCompletionToast()
	{
		List<ToastInfoPanelBase> addedInfo = new List<ToastInfoPanelBase>();

		addedInfo.Add(ToastInfoTextPanel.CreateNew(TextManager.getTextManager().GetText("Quest_Monk02_Completion")));
		EventManager.AddEvent (new UIToastAddEvent (ToastQuestPanel.CreateNew (this, addedInfo)));
	}
}
