using UnityEngine;

public class AssassinQuest_03 : VictoryQuestBase {
	public AssassinQuest_03(){
		//start this quest at the start of the game
		active = true;
		//this quests start and completion don't have anything to do with the
		//real thumbnails, so hide them
		hidden = true;
		//this quest will take place at the enemy set up for this class
		classList.Add(typeof(ClassAssassin));
		prepListBan = false;

		// This quest is played in the gold assassin dungeon.
		dungeonType = typeof(GoldAssassinDungeon);
		
		//naming and describing this quest
		name = TextManager.getTextManager().GetText("Quest_Assassin03_Name");
		description = TextManager.getTextManager().GetText("Quest_Assassin03_Description");
		hint = TextManager.getTextManager().GetText("ClassChallenge_Unavailable_Assassin03");
		
		//set up the location where this quest takes place
		buildingPos = new Vector2(17.5f, 11.0f);
	}
	
	public override void DoCompletionToast()
	{
		//display the completion text
		System.Collections.Generic.List<ToastInfoPanelBase> toastSteps = new System.Collections.Generic.List<ToastInfoPanelBase>();
		
		//each step in the toast is an info panel to display
		toastSteps.Add(ToastInfoTextPanel.CreateNew(TextManager.getTextManager().GetText("Quest_Assassin03_Completion")));
		
		//actually add the toast to the event queue
		EventManager.AddEvent(new UIToastAddEvent(ToastQuestPanel.CreateNew(this, toastSteps)));
	}
}
