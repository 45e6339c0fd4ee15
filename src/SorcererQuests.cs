/*
 * Defines two Sorcerer victory quests that form a chain: completing SorcererQuest_02 queues
 * SorcererQuest_03 through a QuestQueueEvent. Each constructor fills the base-class lists and a
 * dungeon goal, then loads its name and description from TextManager keys. Each DoCompletionToast
 * wraps one localized completion line in a ToastQuestPanel and posts it as a UIToastAddEvent.
 */
using System;

public class SorcererQuest_02 : VictoryQuestBase
{

	public SorcererQuest_02()
	{
		active=true;
		hidden=true;

		prepListBan=false;
		// The entries are types, not instances; this quest lists twelve of them across three
		// families.
		prepList.Add(typeof(BlackSmith_BearMace));
		prepList.Add(typeof(BlackSmith_ReallyBigSword));
		prepList.Add(typeof(BlackSmith_Sword));
		prepList.Add(typeof(BlackSmith_Shield));
		prepList.Add(typeof(BlackSmith_Badge));
		prepList.Add(typeof(BlackSmith_Whistle));

		prepList.Add(typeof(GlyphMagnet_Fireball));
		prepList.Add(typeof(GlyphMagnet_Extra));
		prepList.Add(typeof(GlyphMagnet_Defend));

		prepList.Add(typeof(PickupSwap_HealthForAttack));
		prepList.Add(typeof(PickupSwap_AttackForMana));
		prepList.Add(typeof(PickupSwap_ManaForHealth));

		classList.Add(typeof(ClassSorcerer));

		rewardItem = new BlueBeadItem();

		// The goal maps a dungeon type to a count, here one run of GoldSorcererDungeon.
		dungeonGoal.Add(typeof(GoldSorcererDungeon), 1);

		// The argument array carries the next quest's type, not an instance of it.
		this.AddCompletionEvent(typeof(QuestQueueEvent),new Object[]{typeof(SorcererQuest_03)});

		name=TextManager.getTextManager().GetText("Quest_Sorcerer02_Name");
		description=TextManager.getTextManager().GetText("Quest_Sorcerer02_Description");
	}

	public override void DoCompletionToast()
	{
		// ToastQuestPanel takes a list of info panels; this quest adds only one text panel.
		System.Collections.Generic.List<ToastInfoPanelBase> toastPanels = new System.Collections.Generic.List<ToastInfoPanelBase>();


		toastPanels.Add(ToastInfoTextPanel.CreateNew(TextManager.getTextManager().GetText("Quest_Sorcerer02_Completion")));



		EventManager.AddEvent(new UIToastAddEvent(ToastQuestPanel.CreateNew(this,toastPanels)));
	}

}

public class SorcererQuest_03 : VictoryQuestBase
{

	public SorcererQuest_03()
	{
		active=true;
		hidden=true;

		classList.Add(typeof(ClassSorcerer));

		prepListBan=false;

		// Unlike SorcererQuest_02, this constructor sets no prepList entries, reward item or
		// completion event.
		dungeonGoal.Add(typeof(SilverSorcererDungeon), 1);

		name=TextManager.getTextManager().GetText("Quest_Sorcerer03_Name");
		description=TextManager.getTextManager().GetText("Quest_Sorcerer03_Description");
	}

	public override void DoCompletionToast()
	{
		System.Collections.Generic.List<ToastInfoPanelBase> toastPanels = new System.Collections.Generic.List<ToastInfoPanelBase>();


		toastPanels.Add(ToastInfoTextPanel.CreateNew(TextManager.getTextManager().GetText("Quest_Sorcerer03_Completion")));



		EventManager.AddEvent(new UIToastAddEvent(ToastQuestPanel.CreateNew(this,toastPanels)));
	}

}
