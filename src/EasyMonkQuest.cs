/*
 * Defines a hidden, active victory quest for ClassMonk with a goal of 1 for EasyMonkDungeon and a
 * reward of 250. Completion queues MonkQuest_02_Intro and shows a toast containing this quest and
 * one panel of completion text.
 */
using UnityEngine;

public class EasyMonkQuest : VictoryQuestBase {
	public EasyMonkQuest() {
		active = true;
		hidden = true;
		prepListBan = false;

		classList.Add( typeof( ClassMonk ) );

		reward = 250;

		dungeonGoal.Add( typeof( EasyMonkDungeon ), 1 );

		AddCompletionEvent( typeof( QuestQueueEvent ), new object[] { typeof( MonkQuest_02_Intro ) } );

		name = TextManager.getTextManager().GetText("Quest_EasyMonk_Name");
		description = TextManager.getTextManager().GetText("Quest_EasyMonk_Description");
	}

	public override void DoCompletionToast() {
		System.Collections.Generic.List<ToastInfoPanelBase> infoPanelList = new System.Collections.Generic.List<ToastInfoPanelBase>();

		infoPanelList.Add( ToastInfoTextPanel.CreateNew( TextManager.getTextManager().GetText( "Quest_EasyMonk_Completion" ) ) );

		EventManager.AddEvent( new UIToastAddEvent( ToastQuestPanel.CreateNew( this, infoPanelList ) ) );
	}
}
