/*
 * A hidden rogue challenge: one clear of the gold rogue dungeon with a fixed preparation list. It
 * awards a MidasGloveItem, queues RogueQuest_02_Intro on completion, and shows a toast with a
 * single text panel.
 */
using System.Collections.Generic;

public class RogueQuest_02 : VictoryQuestBase
{
	public RogueQuest_02() : base()
	{
		// The quest starts active but hidden.
		active = true;
		hidden = true;
		
		// The preparation list is grouped as glyph magnets, pickup swaps, church god choices with
		// conjunction, locker and backpack slots, bazaar options, blacksmith items, then
		// ViciousToken. Unlike RogueQuest_03, prepListBan is left at the base default here.
		prepList.Add(typeof(GlyphMagnet_Fireball));
		prepList.Add(typeof(GlyphMagnet_Extra));
		prepList.Add(typeof(GlyphMagnet_Defend));
		prepList.Add(typeof(PickupSwap_HealthForAttack));
		prepList.Add(typeof(PickupSwap_AttackForMana));
		prepList.Add(typeof(PickupSwap_ManaForHealth));
		
		prepList.Add(typeof(Church_ChooseGod_Binlor));
		prepList.Add(typeof(Church_ChooseGod_Mystera));
		prepList.Add(typeof(Church_ChooseGod_GlowingGuardian));
		prepList.Add(typeof(Church_ChooseGod_TikkiTooki));
		prepList.Add(typeof(Church_ChooseGod_Earthmother));
		prepList.Add(typeof(Church_ChooseGod_Jehora));
		prepList.Add(typeof(Church_ChooseGod_Taurog));
		prepList.Add(typeof(Church_Conjunction));
		
		prepList.Add(typeof(LockerSlot));
		prepList.Add(typeof(BackpackSlot));
		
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
		
		prepList.Add(typeof(ViciousToken));
		
		rewardItem = new MidasGloveItem();
		
		// Only the rogue class can take this quest.
		classList.Add(typeof(ClassRogue));
		dungeonGoal.Add(typeof(GoldRogueDungeon),1);
		
		// The next step goes through RogueQuest_02_Intro, which waits for another quest before it
		// queues RogueQuest_03.
		AddCompletionEvent(typeof(QuestQueueEvent), new object[] { typeof(RogueQuest_02_Intro) } );
		
		name = TextManager.getTextManager().GetText("Quest_Rogue02_Name");
		description = TextManager.getTextManager().GetText("Quest_Rogue02_Description");
	}
	
	/// <summary>
	/// Builds the toast from one localized text panel and queues it as a UI event, instead of
	/// showing it directly.
	/// </summary>
	public override void DoCompletionToast()
	{
		List<ToastInfoPanelBase> infoPanelList = new List<ToastInfoPanelBase>();
		infoPanelList.Add(ToastInfoTextPanel.CreateNew(TextManager.getTextManager().GetText("Quest_Rogue02_Completion")));
		EventManager.AddEvent(new UIToastAddEvent(ToastQuestPanel.CreateNew(this, infoPanelList)));
	}
}
