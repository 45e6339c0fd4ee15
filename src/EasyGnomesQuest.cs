/*
 * Defines a hidden, active victory quest for RaceGnome with a goal of 1 for EasyGnomeDungeon. Its
 * reward is a SoulOrbItem rather than a numeric reward. On completion it shows a toast with one
 * text panel.
 */
using UnityEngine;

public class EasyGnomesQuest : VictoryQuestBase {
	public EasyGnomesQuest() {
		active = true;
		hidden = true;

		raceList.Add( typeof( RaceGnome ) );

		rewardItem = new SoulOrbItem();

		dungeonGoal.Add( typeof( EasyGnomeDungeon ), 1 );

        name = TextManager.getTextManager().GetText("Quest_EasyGnomes_Name");
        description = TextManager.getTextManager().GetText("Quest_EasyGnomes_Description");
    }

	public override void DoCompletionToast() {
		System.Collections.Generic.List<ToastInfoPanelBase> infoPanelList = new System.Collections.Generic.List<ToastInfoPanelBase>();

		infoPanelList.Add( ToastInfoTextPanel.CreateNew( TextManager.getTextManager().GetText( "Quest_EasyGnomes_Completion" ) ) );

		EventManager.AddEvent( new UIToastAddEvent( ToastQuestPanel.CreateNew( this, infoPanelList ) ) );
	}
}
