/*
 * Defines a hidden Priest class challenge. The constructor sets the required class, the dungeon
 * goal and the texts. DoCompletionToast builds one completion-text panel and queues it inside a
 * quest toast.
 */
using System.Collections.Generic;

/// <summary>
/// Hidden Priest class challenge; it is won by clearing one GoldPriestDungeon as a Priest.
/// </summary>
public class PriestQuest_03 : VictoryQuestBase
{
	public PriestQuest_03()
	{
		active = true;
		hidden = true;
		prepListBan = false;
		
		classList.Add(typeof(ClassPriest));
		// Maps each dungeon type to the number of clears needed.
		dungeonGoal.Add(typeof(GoldPriestDungeon), 1);
		
		name = TextManager.getTextManager().GetText("Quest_Priest03_Name");
		description = TextManager.getTextManager().GetText("Quest_Priest03_Description");
		hint = TextManager.getTextManager().GetText("ClassChallenge_Unavailable_Priest03");
	}
	
	public override void DoCompletionToast()
	{
		// The list is wrapped in a quest panel and sent as a UIToastAddEvent rather than shown
		// directly.
		List<ToastInfoPanelBase> panelList = new List<ToastInfoPanelBase>();
		panelList.Add(ToastInfoTextPanel.CreateNew(TextManager.getTextManager().GetText("Quest_Priest03_Completion")));
		
		EventManager.AddEvent(new UIToastAddEvent(ToastQuestPanel.CreateNew(this, panelList)));
	}
}
