/// <summary>
/// Hidden quest that requires FindGoblinsQuest and CrusaderQuest_02 and, on completion, queues
/// CrusaderQuest_03 through a QuestQueueEvent.
/// </summary>
public class CrusaderQuest_03_Intro : MultiQuestBase
{
	public CrusaderQuest_03_Intro()
	{
		requiredQuests.Add(typeof(FindGoblinsQuest));
		requiredQuests.Add(typeof(CrusaderQuest_02));
		active = true;
		hidden = true;
		AddCompletionEvent(typeof(QuestQueueEvent), typeof(CrusaderQuest_03));
	}
}
