public class AssassinQuest_01_Intro : MultiQuestBase {
	public AssassinQuest_01_Intro(){
		// This is only available after PriestGatewayQuest01. Completing it queues
		// AssassinQuest_01.
		requiredQuests.Add(typeof(PriestGatewayQuest01));
		
		//start this quest at the start of the game
		active = true;
		
		//this quests start and completion don't have anything to do with the
		//real thumbnails, so hide them
		hidden = true;
		
		//when this start in quest is complete, allow access to the first assasin
		//quest
		AddCompletionEvent(typeof(QuestQueueEvent),
		                   new object[]{typeof(AssassinQuest_01)});
	}
}
