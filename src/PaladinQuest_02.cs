/*
 * A hidden, active quest for the paladin class only. It sets a preparation list, a reward item and
 * the goal of clearing the SilverPaladinDungeon once. On completion it queues
 * PaladinQuest_03_Intro and shows a toast with a localized completion text. Its name, description
 * and hint come from localized text keys.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;

public class PaladinQuest_02 : VictoryQuestBase 
{
	public PaladinQuest_02()  
	{
		active = true;
		hidden = true;
		// With the ban flag false, the items added below are presumably the ones allowed for this
		// run rather than excluded.
		prepListBan = false;
		prepList.Add(typeof(Alchemist_CompressionSeal));
		prepList.Add(typeof(Alchemist_TransmutationSeal));
		prepList.Add(typeof(Alchemist_TranslocationSeal));
		prepList.Add(typeof(BlackSmith_BearMace));
		prepList.Add(typeof(BlackSmith_ReallyBigSword));
		prepList.Add(typeof(BlackSmith_Sword));
		prepList.Add(typeof(BlackSmith_Shield));
		prepList.Add(typeof(BlackSmith_Badge));
		prepList.Add(typeof(BlackSmith_Whistle));
		classList.Add(typeof(ClassPaladin));
		rewardItem = new AgnosticItem();
		// The goal is a count per dungeon type; here one clear of this dungeon is required.
		dungeonGoal.Add(typeof(SilverPaladinDungeon), 1);
		AddCompletionEvent(typeof(QuestQueueEvent), new object[]
		{
			typeof(PaladinQuest_03_Intro)
		});
		name = TextManager.getTextManager().GetText("Quest_Paladin02_Name");
		description = TextManager.getTextManager().GetText("Quest_Paladin02_Description");
		hint = TextManager.getTextManager().GetText("ClassChallenge_Unavailable_Paladin02");
	}
	/// <summary>
	/// Wraps one localized text panel in a quest toast for this quest and queues it through
	/// EventManager, not by showing it at once.
	/// </summary>
	public override void DoCompletionToast()
	{
		List<ToastInfoPanelBase> list = new List<ToastInfoPanelBase>();
		list.Add(ToastInfoTextPanel.CreateNew(TextManager.getTextManager().GetText("Quest_Paladin02_Completion")));
		EventManager.AddEvent(new UIToastAddEvent(ToastQuestPanel.CreateNew(this, list)));
	}
}
