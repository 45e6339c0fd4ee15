/*
 * Sets up a hidden, active quest whose goals are four gateway dungeons, each at a count of one,
 * with anyOneDungeon set.
 */
using UnityEngine;

public class AnyGatewayQuest:VictoryQuestBase {
	public AnyGatewayQuest():base() {
		
		dungeonGoal.Add(typeof(WarriorGatewayDungeon), 1);
		
		dungeonGoal.Add(typeof(ThiefGatewayDungeon), 1);
		
		dungeonGoal.Add(typeof(PriestGatewayDungeon), 1);

        dungeonGoal.Add(typeof(WizardGatewayDungeon), 1);

        active = true;

		hidden = true;
		
		anyOneDungeon = true;
		
		// On completion, a QuestAddEvent is queued with AdvisorTutChallengeQuest's type as its
		// single argument.
		AddCompletionEvent(typeof(QuestAddEvent), new object[]{typeof(AdvisorTutChallengeQuest)});
		
		name = TextManager.getTextManager().GetText("Quest_WarriorGateway01_Name");
		description = TextManager.getTextManager().GetText("Quest_WarriorGateway01_Description");
	}
	
}
