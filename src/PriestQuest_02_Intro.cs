/// <summary>
/// Hidden step that queues PriestQuest_02 once FindJehoraQuest is done.
/// </summary>
public class PriestQuest_02_Intro : MultiQuestBase
{
	public PriestQuest_02_Intro()
	{
		requiredQuests.Add(typeof(FindJehoraQuest));
		active = true;
		hidden = true;
		AddCompletionEvent(typeof(QuestQueueEvent), new object[]
		{
			typeof(PriestQuest_02)
		});
	}
}
