public class AssassinQuest_03_Intro : MultiQuestBase {
	public AssassinQuest_03_Intro(){
		// This is only available after CultQuest01. Completing it queues AssassinQuest_03.
		requiredQuests.Add(typeof(CultQuest01));
		
		//start this quest at the start of the game
		active = true;
		
		//this quests start and completion don't have anything to do with the
		//real thumbnails, so hide them
		hidden = true;
		
		//when this start in quest is complete, allow access to the third assasin
		//quest
		AddCompletionEvent(typeof(QuestQueueEvent), new object[]
		                   {typeof(AssassinQuest_03)});
	}
}
