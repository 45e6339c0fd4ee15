/*
 * A hidden rogue-only challenge that needs one clear of the silver rogue dungeon. A hint text
 * covers the case where it is unavailable, and its completion toast is built like RogueQuest_02's.
 */
using System.Collections.Generic;

public class RogueQuest_03 : VictoryQuestBase
{
	public RogueQuest_03() : base()
	{
		active = true;
		hidden = true;
		
		classList.Add(typeof(ClassRogue));
		// prepListBan is set to false here, while RogueQuest_02 leaves it at the base default.
		prepListBan = false;
		dungeonGoal.Add(typeof(SilverRogueDungeon), 1);
		
		name = TextManager.getTextManager().GetText("Quest_Rogue03_Name");
		description = TextManager.getTextManager().GetText("Quest_Rogue03_Description");
		hint = TextManager.getTextManager().GetText("ClassChallenge_Unavailable_Rogue03");
	}
	
	/// <summary>
	/// Apart from the text key, this is the same single-panel toast as RogueQuest_02.
	/// </summary>
	public override void DoCompletionToast()
	{
		List<ToastInfoPanelBase> infoPanelList = new List<ToastInfoPanelBase>();
		infoPanelList.Add(ToastInfoTextPanel.CreateNew(TextManager.getTextManager().GetText("Quest_Rogue03_Completion")));
		EventManager.AddEvent(new UIToastAddEvent(ToastQuestPanel.CreateNew(this, infoPanelList)));
	}
}
