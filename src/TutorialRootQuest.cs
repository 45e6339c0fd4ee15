/// <summary>
/// Starts active and hidden, with three completion events: QuestQueueEvent for two tutorial quest
/// types and DungeonBuildingSpawnEvent for the live-fire building type.
/// </summary>
public class TutorialRootQuest : QuestBase 
{
	public TutorialRootQuest () 
	{
		AddCompletionEvent(typeof(QuestQueueEvent),new object[]{typeof(TutorialDungeon01Quest)});
		AddCompletionEvent(typeof(QuestQueueEvent),new object[]{typeof(TutorialLiveFireQuest)});
		AddCompletionEvent(typeof(DungeonBuildingSpawnEvent),new object[]{typeof(TutorialDungeonLiveFire_Building)});

		active = true;
		hidden=true;
		
		name = "TutorialRoot";
		description = "---";
	}
}
