/*
 * Defines an active, hidden victory quest that only the paladin class can take. Its dungeon goal
 * maps the gold paladin dungeon type to 1. Its name, description and hint are localized text, and
 * it shows a quest toast when it completes.
 */
using System.Collections.Generic;

public class PaladinQuest_03 : VictoryQuestBase
{
	public PaladinQuest_03()
	{
		active = true;
		hidden = true;
		prepListBan = false;
		
		classList.Add(typeof(ClassPaladin));
		dungeonGoal.Add(typeof(GoldPaladinDungeon), 1);
		
		name = TextManager.getTextManager().GetText("Quest_Paladin03_Name");
		description = TextManager.getTextManager().GetText("Quest_Paladin03_Description");
		hint = TextManager.getTextManager().GetText("ClassChallenge_Unavailable_Paladin03");
	}
	
	public override void DoCompletionToast()
	{
		List<ToastInfoPanelBase> panelList = new List<ToastInfoPanelBase>();
		panelList.Add(ToastInfoTextPanel.CreateNew(TextManager.getTextManager().GetText("Quest_Paladin03_Completion")));
		
		// The toast holds this quest and one localized completion text panel. It is shown by
		// posting a UI toast event, not by a direct call.
		EventManager.AddEvent(new UIToastAddEvent(ToastQuestPanel.CreateNew(this, panelList)));
	}
}
