/*
 * A hidden, active quest that needs two other quests and queues PaladinQuest_02 when it completes.
 */
using System.Runtime.CompilerServices;

public class PaladinQuest_02_Intro : MultiQuestBase
{
	public PaladinQuest_02_Intro()
	{
		requiredQuests.Add(typeof(LabyrinthQuest01));
		requiredQuests.Add(typeof(FindTaurogQuest));
		active = true;
		hidden = true;
		AddCompletionEvent(typeof(QuestQueueEvent), new object[]
		{
			typeof(PaladinQuest_02)
		});
	}
}
