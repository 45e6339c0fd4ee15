/// <summary>
/// Hidden multi-quest that lists BankQuest2 as its required quest and queues ThiefQuest_03 on
/// completion.
/// </summary>
public class ThiefQuest_03_Intro : MultiQuestBase
{
	public ThiefQuest_03_Intro()
	{
		this.requiredQuests.Add(typeof(BankQuest2));
		this.active = true;
		this.hidden = true;
		this.AddCompletionEvent(typeof(QuestQueueEvent), new object[]
		{
			typeof(ThiefQuest_03)
		});
	}
}
