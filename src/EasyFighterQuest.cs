/*
 * Defines a hidden, active victory quest for ClassFighter with a goal of 1 for EasyFighterDungeon
 * and a reward of 150. Completing it queues FighterQuest_02_Intro and shows a completion toast.
 */
using UnityEngine;

public class EasyFighterQuest : VictoryQuestBase {
	public EasyFighterQuest() {
		active = true;
		hidden = true;
		prepListBan = false;

		classList.Add( typeof( ClassFighter ) );

		reward = 150;

		dungeonGoal.Add( typeof( EasyFighterDungeon ), 1 );

		AddCompletionEvent( typeof( QuestQueueEvent ), new object[] { typeof( FighterQuest_02_Intro ) } );

		name = TextManager.getTextManager().GetText("Quest_EasyFighter_Name");
		description = TextManager.getTextManager().GetText("Quest_EasyFighter_Description");
		// Unlike the quest's own texts, the hint reuses a class-challenge string.
		hint = TextManager.getTextManager().GetText("ClassChallenge_Unavailable_Fighter01");

    }

	public override void DoCompletionToast() {
		System.Collections.Generic.List<ToastInfoPanelBase> infoPanelList = new System.Collections.Generic.List<ToastInfoPanelBase>();

		infoPanelList.Add( ToastInfoTextPanel.CreateNew( TextManager.getTextManager().GetText( "Quest_EasyFighter_Completion" ) ) );

		// The toast holds this quest and one text panel.
		EventManager.AddEvent( new UIToastAddEvent( ToastQuestPanel.CreateNew( this, infoPanelList ) ) );
	}
}
