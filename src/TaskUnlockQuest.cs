/// <summary>
/// Hidden quest, active from creation; once complete, TaskKingdomHandler lets advisor tasks finish.
/// </summary>
public class TaskUnlockQuest : QuestBase
{	
	public TaskUnlockQuest()
	{
		active = true;
		hidden = true;
	}
}
