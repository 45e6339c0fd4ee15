/*
 * Defines a hidden, active victory quest for RaceHalfling with a goal of 1 for
 * EasyHalflingDungeon. Its reward is a ViperWardItem instead of a numeric reward. On completion it
 * shows a toast with a single text panel.
 */
using UnityEngine;

public class EasyHalflingsQuest : VictoryQuestBase {
	public EasyHalflingsQuest() {
		active = true;
		hidden = true;

		raceList.Add( typeof( RaceHalfling ) );

		rewardItem = new ViperWardItem();

		dungeonGoal.Add( typeof( EasyHalflingDungeon ), 1 );

        name = TextManager.getTextManager().GetText("Quest_EasyHalflings_Name");
        description = TextManager.getTextManager().GetText("Quest_EasyHalflings_Description");
    }

	public override void DoCompletionToast() {
		System.Collections.Generic.List<ToastInfoPanelBase> infoPanelList = new System.Collections.Generic.List<ToastInfoPanelBase>();

		infoPanelList.Add( ToastInfoTextPanel.CreateNew( TextManager.getTextManager().GetText( "Quest_EasyHalflings_Completion" ) ) );

		EventManager.AddEvent( new UIToastAddEvent( ToastQuestPanel.CreateNew( this, infoPanelList ) ) );
	}
}
